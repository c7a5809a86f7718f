/*
 * Opens, saves and rereads files through Form1 and its DocumentFile, writing raw bytes into a
 * per-test temporary folder that Dispose deletes. Each test compares the document text, the
 * encoding found and the bytes saved against what was written.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace medit.Tests
{
    public class EncodingTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "medit-tests-" + Guid.NewGuid().ToString("N"));

        public EncodingTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private string Write(string name, byte[] bytes)
        {
            var path = Path.Combine(_dir, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        /// <summary>
        /// Puts the preamble first where the encoding has one: FF FE for Encoding.Unicode, none for
        /// UTF8Encoding(false).
        /// </summary>
        private static byte[] WithBom(Encoding enc, string text)
        {
            return enc.GetPreamble().Concat(enc.GetBytes(text)).ToArray();
        }

        [Theory]
        [InlineData("a.txt")]
        [InlineData("a.mkt")]
        [InlineData("a.mk8")]
        public void OpensAndSavesInTheFilesEncoding(string name)
        {
            // The extension picks the encoding: .txt the system default, .mkt UTF-16 and .mk8
            // UTF-8 without a preamble.
            var enc = name == "a.txt" ? Encoding.Default : name == "a.mkt" ? Encoding.Unicode : new UTF8Encoding(false);
            var path = Write(name, WithBom(enc, "（山田）こんにちは\n<-メモ"));
            using (var f = new FormDriver())
            {
                f.Call("DoTryOpenFile", path);
                // The lone \n in the file is read as \r\n.
                Assert.Equal("（山田）こんにちは\r\n<-メモ", f.Doc.Text);
                Assert.Equal(enc.CodePage, f.File.CurrentEncoding.CodePage);

                f.Doc.Replace("！", f.Doc.Length, f.Doc.Length);
                f.Click("menuFileSave_Click");
                // The save keeps the encoding, the preamble and the \r\n line ends.
                Assert.Equal(WithBom(enc, "（山田）こんにちは\r\n<-メモ！"), File.ReadAllBytes(path));
                Assert.False(f.Doc.IsDirty);
            }
        }

        [Fact]
        public void SavesAFileOpenedByARelativeName()
        {
            var cwd = Directory.GetCurrentDirectory();
            // r.txt is opened by a relative name while _dir is current. Saving to File.FullPath
            // must write that same file, which is checked after the old folder is restored.
            Write("r.txt", Encoding.Default.GetBytes("あ"));
            try
            {
                Directory.SetCurrentDirectory(_dir);
                using (var f = new FormDriver())
                {
                    f.Call("DoTryOpenFile", "r.txt");
                    f.Doc.Replace("い", f.Doc.Length, f.Doc.Length);
                    Assert.True(f.File.TrySaveFile(f.File.FullPath, f.File.CurrentEncoding));
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
            Assert.Equal(Encoding.Default.GetBytes("あい"), File.ReadAllBytes(Path.Combine(_dir, "r.txt")));
        }

        [Fact]
        public void AFailedSaveKeepsTheEditsMarkedModified()
        {
            using (var f = new FormDriver("あ"))
            {
                // _dir is a folder, so writing a file there fails.
                Assert.False(f.File.TrySaveFile(_dir, Encoding.Default));
                Assert.True(f.Doc.IsDirty);
            }
        }

        [Fact]
        public void AFileThatCannotBeReadLeavesTheOpenOneAsItWas()
        {
            var bytes = new UTF8Encoding(false).GetBytes("こんにちは");
            using (var f = new FormDriver())
            using (File.Open(Write("locked.txt", bytes), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                f.Call("DoTryOpenFile", Write("d.mk8", bytes));
                Assert.False(f.File.TryOpenFile(Path.Combine(_dir, "locked.txt")));
                Assert.True(f.File.TryReloadWithEncoding(Encoding.Default));
                Assert.Equal(Encoding.Default.GetString(bytes), f.Doc.Text);
            }
        }

        [Fact]
        public void GuessesUtf8WhenACharacterIsCutAtTheLimit()
        {
            // 1023 one-byte letters put あ's three UTF-8 bytes at 1023 to 1025. A look at the first
            // 1024 bytes therefore sees the character cut after its first byte, and the file must
            // still be read as UTF-8.
            var text = new string('a', 1023) + "あ";
            using (var f = new FormDriver())
            {
                f.Call("DoTryOpenFile", Write("c.mk8", new UTF8Encoding(false).GetBytes(text)));
                Assert.Equal(text, f.Doc.Text);
            }
        }

        [Fact]
        public void ReopensTheFileInAnotherEncoding()
        {
            var bytes = new UTF8Encoding(false).GetBytes("こんにちは");
            using (var f = new FormDriver())
            {
                f.Call("DoTryOpenFile", Write("d.mk8", bytes));
                // The Shift JIS menu sets Encoding.Default itself and rereads the UTF-8 bytes as
                // garbled text; the UTF-8 menu reads them back right.
                f.Click("menuFileCodeShiftJis_Click");
                Assert.Same(Encoding.Default, f.File.CurrentEncoding);
                Assert.Equal(Encoding.Default.GetString(bytes), f.Doc.Text);
                f.Click("menuFileCodeUtf8_Click");
                Assert.Equal("こんにちは", f.Doc.Text);
            }
        }

        [Fact]
        public void JumpsToTheFirstCharacterShiftJisLacks()
        {
            // 𠮷 is a surrogate pair Shift JIS cannot hold. It starts at 6, after あいう (0 to 2),
            // \r\n (3 to 4) and え (5).
            using (var f = new FormDriver("あいう\r\nえ𠮷お"))
            {
                Assert.True(f.File.IfUnicodeNecessary);
                f.Click("menuToolJumpToFallback_Click");
                Assert.Equal(6, f.Doc.CaretIndex);
            }
        }
    }
}
