/*
 * Tests that the embedded sample.zip is extracted, entry by entry and folder by folder, into the
 * target directory and that no temporary copy is left in the current directory.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Xunit;

namespace FileStream
{
    public class ExtractorTests
    {
        [Fact]
        public void ExtractsEveryEntryOfSampleZip()
        {
            string baseDir = Directory.CreateTempSubdirectory().FullName;

            Extractor.ExtractEmbeddedResource(new List<string> { "sample.zip" }, baseDir);

            // large.txt is over 2048 bytes, so its copy goes round the read loop more than once.
            string large = string.Concat(Enumerable.Range(1, 400).Select(i => "line " + i + "\n"));
            Assert.Equal("Hello from FileStream.\n", File.ReadAllText(Path.Combine(baseDir, "small.txt")));
            Assert.Equal(large, File.ReadAllText(Path.Combine(baseDir, "large.txt")));
            Assert.Equal(2, Directory.GetFiles(baseDir).Length);
            // docs/ comes as a folder entry before docs/note.txt; logs/today.txt has no folder entry.
            Assert.Equal("Nested note.\n", File.ReadAllText(Path.Combine(baseDir, "docs", "note.txt")));
            Assert.Equal("Nested without folder entry.\n", File.ReadAllText(Path.Combine(baseDir, "logs", "today.txt")));
            Assert.False(File.Exists("sample.zip"));
            Directory.Delete(baseDir, true);
        }
    }
}
