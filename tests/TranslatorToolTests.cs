/*
 * Drives the extract, import, folder and copy-log buttons through FormRunner on folders under the
 * test output directory. Files are written only after the runner exists, because its constructor
 * deletes every folder there whose name starts with original or translated.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VA_11_KIDS_TranslationTool.Tests
{
    public class TranslatorToolTests
    {
        private static string Dir(string name) => Path.Combine(FormRunner.Root, name);

        private static void Write(string dir, string file, params string[] lines)
        {
            Directory.CreateDirectory(Dir(dir));
            File.WriteAllLines(Path.Combine(Dir(dir), file), lines);
        }

        [Fact]
        public void ExtractKeepsOnlyLinesWithTwoQuotesAndTheirIndex()
        {
            using (var runner = new FormRunner())
            {
                // Index 1 holds four quotes and yields the text between the outermost ones. Index
                // 2 has one quote and index 3 has none, so both are dropped. The prefix is the
                // zero-based line index.
                Write("original", "script.rpy", "label start:", "    e \"Hello, \"world\"\"", "    # it's a \" quote", "    return");
                runner.Click("btnExtract");
                Assert.Equal(new[] { "1: Hello, \"world\"" }, File.ReadAllLines(Path.Combine(Dir("original_lines"), "script.txt")));
            }
        }

        [Fact]
        public void ExtractWithNoScriptsWritesNothing()
        {
            using (var runner = new FormRunner())
            {
                Directory.CreateDirectory(Dir("original"));
                runner.Click("btnExtract");
                Assert.Contains("нет самих скриптов", runner.Log);
                // GetFiles throws on a missing folder, so extract must create original_lines even
                // when it has nothing to write.
                Assert.Empty(Directory.GetFiles(Dir("original_lines")));
            }
        }

        [Fact]
        public void ImportReplacesQuotedTextAndSkipsBadLinesAndScripts()
        {
            using (var runner = new FormRunner())
            {
                Write("original", "a.rpy", "label a:", "    e \"Hi\"", "    e \"Bye\" with fade");
                Write("translated_lines", "a.txt", "1: Привет — мир – да", "no index here", "x: text", "2:Пока");
                Write("original", "b.rpy", "    e \"x\"");
                // Index 5 is past the end of the one-line b.rpy, so the whole script is skipped
                // rather than partly written.
                Write("translated_lines", "b.txt", "5: y");
                Write("original", "c.rpy", "    e \"z\"");
                runner.Click("btnImport");

                Assert.Equal(new[] { "label a:", "    e \"Привет - мир - да\"", "    e \"Пока\" with fade" }, File.ReadAllLines(Path.Combine(Dir("translated"), "a.rpy")));
                // The 1 is the zero-based position of the bad line within a.txt.
                Assert.Contains("No string index at 1", runner.Log);
                Assert.Contains("Не удалось получить номер строки: \"x: text\"", runner.Log);
                Assert.Contains("строки 5", runner.Log);
                Assert.False(File.Exists(Path.Combine(Dir("translated"), "b.rpy")));
                Assert.Contains("Файл перевода отсутствует для", runner.Log);
                Assert.False(File.Exists(Path.Combine(Dir("translated"), "c.rpy")));
            }
        }

        [Fact]
        public void CreateTranslatedLinesMakesTheFolder()
        {
            using (var runner = new FormRunner())
            {
                runner.Click("btnCreateTranslatedLinesFolder");
                // The constructor removed translated_lines, so its existence here comes from the
                // click.
                Assert.True(Directory.Exists(Dir("translated_lines")));
            }
        }

        [Fact]
        public void CopyLogPutsTheLogOnTheClipboard()
        {
            using (var runner = new FormRunner())
            {
                runner.Form.Controls["logTextBox"].Text = "строка лога";
                runner.Click("btnCopyLog");
                Assert.Equal("строка лога", Clipboard.GetText());
            }
        }
    }
}
