/*
 * Copies each named embedded resource byte by byte into a file of the same name in the current
 * directory, opens that file as a zip stream with a fixed password, and writes each entry under
 * the target directory. The temporary copy is closed before unzipping and deleted afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using ICSharpCode.SharpZipLib.Zip;

namespace FileStream
{
    public class Extractor
    {
        //get assembly file that has been embedded as a resource and extract it 
        public static void ExtractEmbeddedResource(List<string> files,  string baseDir)
        {
            foreach (string file in files)
            {
                // The manifest name is the namespace-and-folder prefix plus the given file name,
                // so each list item must match that resource exactly.
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("FileStream.Resources." + file))
                {
                    using (var fs = new System.IO.FileStream(file, FileMode.Create))
                    {
                        for (int i = 0; i < stream.Length; i++)
                            fs.WriteByte((byte)stream.ReadByte());
                        // Closing flushes the written bytes and releases the handle so UnZip can
                        // open the same file for reading.
                        fs.Close();
                        UnZip(file, baseDir, "password");
                        File.Delete(file);
                    }
                }
            }
        }

        //unzip an zip file with a password
        private static void UnZip(string zipfile, string baseDir, string password)
        {
            using (var fsInput = new System.IO.FileStream(zipfile, FileMode.Open, FileAccess.Read))
            {
                using (var zf = new ZipInputStream(fsInput))
                {
                    zf.Password = password;
                    ZipEntry ze;
                    // every loop should be one file, exit when done
                    while ((ze = zf.GetNextEntry()) != null)
                    {
                        // Each entry name is joined to baseDir; its folder is created first, and a
                        // folder entry needs nothing more.
                        Directory.CreateDirectory(
                            Path.GetDirectoryName(Path.GetFullPath(Path.Combine(baseDir, ze.Name))));
                        if (ze.IsDirectory)
                            continue;
                        using (var fsf = new System.IO.FileStream(Path.Combine(baseDir, ze.Name), FileMode.Create, FileAccess.Write))
                        {
                            int size = 2048;
                            byte[] data = new byte[2048];
                            do
                            {
                                // Read returns zero at the end of the current entry, so a
                                // 5000-byte entry is copied as 2048, 2048 and 904 bytes, then a
                                // harmless zero-length write ends the loop.
                                size = zf.Read(data, 0, data.Length);
                                fsf.Write(data, 0, size);
                            } while (size > 0);
                        }
                    }
                }
            }
        }        
    }
}
