using System;
using System.IO;
using System.Text;

using Xunit;

namespace ObreVik.Tests
{
    public class FilesTests : IDisposable
    {
        // MD5 of "abc" and of "abd".
        private const string cAbcMD5 = "900150983cd24fb0d6963f7d28e17f72";
        private const string cAbdMD5 = "4911e516e5aa21d327512e0c8b197616";

        /// <summary>
        /// A fresh GUID in "N" form names the directory, so one test's "a.txt" never meets
        /// another's.
        /// </summary>
        private readonly string mDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public FilesTests()
        {
            Directory.CreateDirectory(mDir);
        }

        public void Dispose()
        {
            Directory.Delete(mDir, true);
        }

        private string Write(string aName, string aText)
        {
            string lPath = Path.Combine(mDir, aName);
            System.IO.File.WriteAllText(lPath, aText);
            return lPath;
        }

        [Fact]
        public void GetFileMD5_IsLowercaseHexOfTheBuffer()
        {
            Assert.Equal(cAbcMD5, FilesUtils.GetFileMD5(Encoding.ASCII.GetBytes("abc")));
        }

        [Fact]
        public void GetFileMD5Editor_HashesTheFileAtThePath()
        {
            Assert.Equal(cAbcMD5, FilesUtils.GetFileMD5Editor(Write("a.txt", "abc")));
        }

        [Fact]
        public void CompareMD5WithFile_IsTrueForAMatchingFile()
        {
            Assert.True(FilesUtils.CompareMD5WithFile(cAbcMD5, Write("a.txt", "abc")));
        }

        [Fact]
        public void CompareMD5WithFile_IsFalseForAMissingFileOrAWrongMD5()
        {
            // A missing file has to give false rather than throw, because an exception would fail
            // this test.
            Assert.False(FilesUtils.CompareMD5WithFile(cAbcMD5, Path.Combine(mDir, "missing.txt")));
            Assert.False(FilesUtils.CompareMD5WithFile(cAbdMD5, Write("a.txt", "abc")));
        }

        [Fact]
        public void GetUnityFileMD5_JoinsTheAssetAndMetaHashes()
        {
            // The relative "Assets/a.txt" path resolves against the working directory, so the
            // folder is made there and removed again in the finally block.
            Directory.CreateDirectory("Assets");
            try
            {
                System.IO.File.WriteAllText("Assets/a.txt", "abc");
                System.IO.File.WriteAllText("Assets/a.txt.meta", "abc");
                Assert.Equal(cAbcMD5 + "-" + cAbcMD5, FilesUtils.GetUnityFileMD5("Assets/a.txt"));

                // Changing only the meta file changes only the part after the dash, which shows
                // that the second hash comes from the .meta file.
                System.IO.File.WriteAllText("Assets/a.txt.meta", "abd");
                Assert.Equal(cAbcMD5 + "-" + cAbdMD5, FilesUtils.GetUnityFileMD5("Assets/a.txt"));
            }
            finally
            {
                Directory.Delete("Assets", true);
            }
        }

        [Fact]
        public void File_CreatesOpensCopiesAndDeletes()
        {
            string lPath = Path.Combine(mDir, "a.bin");
            string lCopy = Path.Combine(mDir, "b.bin");
            // Each using block closes its stream before Copy or Delete touches the file.
            using (Stream lStream = IO.File.Create(lPath))
            {
                lStream.WriteByte(7);
            }
            IO.File.Copy(lPath, lCopy);
            using (Stream lStream = IO.File.OpenRead(lCopy))
            {
                Assert.Equal(7, lStream.ReadByte());
            }

            IO.File.Delete(lPath);
            Assert.False(IO.File.Exists(lPath));
            Assert.True(IO.File.Exists(lCopy));
        }

        [Fact]
        public void Move_ReplacesAnExistingDestination()
        {
            string lSource = Write("a.txt", "new");
            string lDestination = Write("b.txt", "old");
            // The destination already exists, so this asserts that IO.File.Move replaces it: the
            // source is gone and the destination holds "new".
            IO.File.Move(lSource, lDestination);
            Assert.False(IO.File.Exists(lSource));
            Assert.Equal("new", System.IO.File.ReadAllText(lDestination));
        }

        [Fact]
        public void CreateAndWriteAllBytes_LeavesNoOldBytes()
        {
            // The old content is longer than the two new bytes, so any leftover tail would show up
            // in the bytes read back.
            string lPath = Write("a.bin", "longer old content");
            IO.File.CreateAndWriteAllBytes(lPath, new byte[] { 1, 2 });
            Assert.Equal(new byte[] { 1, 2 }, System.IO.File.ReadAllBytes(lPath));
        }
    }
}
