/*
 * Runs the install button against throwaway game folders in the temp directory and checks what
 * ends up on disk. Each test builds a folder with MakeGame, lets FormRunner put its path into the
 * folder dialog, then inspects the log and the files.
 */
using System.IO;
using Xunit;
using Res = VA_11_KIDS_TranslationTool.Properties.Resources;

namespace VA_11_KIDS_TranslationTool.Tests
{
    public class InstallTests
    {
        /// <summary>
        /// Each name must appear as game/&lt;name&gt;.rpy after a successful install; the resource
        /// keys match these names except for base.
        /// </summary>
        private static readonly string[] Scripts = { "auditorium", "auditoriuminside", "classroom", "base", "ending", "entrance", "gui", "menus", "options", "screens", "script", "yard" };

        /// <summary>
        /// Creates a unique temp folder with an empty game subfolder, and optionally the
        /// renpy/common folder and an empty executable file, so each test can leave out one
        /// prerequisite.
        /// </summary>
        private static string MakeGame(bool withExe, bool withCommon)
        {
            string game = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(game, "game"));
            if (withCommon) Directory.CreateDirectory(Path.Combine(game, "renpy", "common"));
            if (withExe) File.WriteAllText(Path.Combine(game, "VA11HallAKIDS.exe"), "");
            return game;
        }

        [Fact]
        public void InstallWritesEmbeddedFilesAndRemovesStaleCompiledScripts()
        {
            string game = MakeGame(true, true);
            // Stale compiled scripts are placed beforehand, and the install must delete them.
            File.WriteAllText(Path.Combine(game, "game", "script.rpyc"), "old");
            File.WriteAllText(Path.Combine(game, "renpy", "common", "00layout.rpyc"), "old");
            using (var runner = new FormRunner())
            {
                runner.Click("button2", game);
                Assert.Contains("SUCCESS", runner.Log);
            }
            var rm = Res.ResourceManager;
            foreach (string name in Scripts)
                Assert.Equal((byte[])rm.GetObject(name == "base" ? "_base" : name), File.ReadAllBytes(Path.Combine(game, "game", name + ".rpy")));
            Assert.Equal(Res.font, File.ReadAllBytes(Path.Combine(game, "game", "font.ttf")));
            Assert.Equal(Res._00layout, File.ReadAllBytes(Path.Combine(game, "renpy", "common", "00layout.rpy")));
            Assert.Equal(Res._00action_file, File.ReadAllBytes(Path.Combine(game, "renpy", "common", "00action_file.rpy")));
            Assert.False(File.Exists(Path.Combine(game, "game", "script.rpyc")));
            Assert.False(File.Exists(Path.Combine(game, "renpy", "common", "00layout.rpyc")));
        }

        [Fact]
        public void FolderWithoutGameExeGetsNothing()
        {
            string game = MakeGame(false, true);
            using (var runner = new FormRunner())
                runner.Click("button2", game);
            // Only files are counted, so the empty game folder that MakeGame created does not fail
            // this check.
            Assert.Empty(Directory.GetFiles(game, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void MissingEngineFolderIsLoggedAndNoScriptIsWritten()
        {
            string game = MakeGame(true, false);
            using (var runner = new FormRunner())
            {
                runner.Click("button2", game);
                Assert.Contains("00layout.rpy", runner.Log);
                Assert.DoesNotContain("SUCCESS", runner.Log);
            }
            // The missing renpy/common folder must leave no .rpy file in game, not just a log
            // entry.
            Assert.Empty(Directory.GetFiles(Path.Combine(game, "game"), "*.rpy"));
        }
    }
}
