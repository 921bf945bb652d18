/*
 * Example caller: extracts the named embedded zips into the folder given first on the command
 * line, then prints each file in that folder and its subfolders with its size.
 */
using System;
using System.IO;
using System.Linq;

namespace FileStream
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Directory.CreateDirectory(args[0]);
            Extractor.ExtractEmbeddedResource(args.Skip(1).ToList(), args[0]);
            foreach (string file in Directory.GetFiles(args[0], "*", SearchOption.AllDirectories))
                Console.WriteLine(Path.GetRelativePath(args[0], file) + " " + new FileInfo(file).Length);
        }
    }
}
