/*
 * Checks both CopyDirectory overloads on the same pair of folders. The DirectoryInfo form replaces
 * the destination's contents with the source's, while the bool form merges into it and reports
 * through its result whether existing files could be overwritten. Every test builds its folders
 * inside a fresh TestFolder.
 */
using System.IO;
using Bralerio.Shared.VMGold.WM;
using Xunit;

namespace WM.Tests
{
    public class FileOperationsTests
    {
        /// <summary>
        /// The source holds one file at the top and one in a subfolder, so recursion is exercised.
        /// </summary>
        private static string MakeSource(string folder)
        {
            string source = Path.Combine(folder, "source");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "a.txt"), "new a");
            File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "new b");
            return source;
        }

        /// <summary>
        /// a.txt clashes with the source's copy, and only.txt exists nowhere in the source.
        /// </summary>
        private static string MakeDestination(string folder)
        {
            string destination = Path.Combine(folder, "destination");
            Directory.CreateDirectory(destination);
            File.WriteAllText(Path.Combine(destination, "a.txt"), "old a");
            File.WriteAllText(Path.Combine(destination, "only.txt"), "only");
            return destination;
        }

        [Fact]
        public void ReplacingCopyDropsWhatOnlyTheDestinationHad()
        {
            string folder = TestFolder.Create();
            string source = MakeSource(folder);
            string destination = MakeDestination(folder);

            // Afterwards the destination holds only the source's tree: a.txt and sub/b.txt take
            // the source's content, and only.txt is gone.
            FileOperations.CopyDirectory(source, destination, new DirectoryInfo(source));

            Assert.Equal("new a", File.ReadAllText(Path.Combine(destination, "a.txt")));
            Assert.Equal("new b", File.ReadAllText(Path.Combine(destination, "sub", "b.txt")));
            Assert.False(File.Exists(Path.Combine(destination, "only.txt")));
        }

        [Fact]
        public void MergingCopyKeepsTheDestination()
        {
            string folder = TestFolder.Create();
            string source = MakeSource(folder);
            string destination = MakeDestination(folder);

            // true allows overwriting: clashing files take the source's content, files only in the
            // destination stay, and the call returns true.
            Assert.True(FileOperations.CopyDirectory(source, destination, true));

            Assert.Equal("new a", File.ReadAllText(Path.Combine(destination, "a.txt")));
            Assert.Equal("new b", File.ReadAllText(Path.Combine(destination, "sub", "b.txt")));
            Assert.True(File.Exists(Path.Combine(destination, "only.txt")));
        }

        [Fact]
        public void MergingCopyReportsAFileItMayNotOverwrite()
        {
            string folder = TestFolder.Create();
            string source = MakeSource(folder);
            string destination = MakeDestination(folder);

            // With overwriting refused, the clash on a.txt makes the call return false, and a.txt
            // keeps its old content.
            Assert.False(FileOperations.CopyDirectory(source, destination, false));
            Assert.Equal("old a", File.ReadAllText(Path.Combine(destination, "a.txt")));
        }

        [Fact]
        public void MergingCopyOfAMissingSourceCopiesNothing()
        {
            string folder = TestFolder.Create();
            string destination = Path.Combine(folder, "destination");

            // A source folder that does not exist counts as success, and no destination folder is
            // created.
            Assert.True(FileOperations.CopyDirectory(Path.Combine(folder, "none"), destination, true));
            Assert.False(Directory.Exists(destination));
        }
    }
}
