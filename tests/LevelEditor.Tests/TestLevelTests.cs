/*
 * Checks Test Level, which exports all levels to the game's folder and launches the game there.
 * The game folder is read from GamePath.txt, and export is refused while that file lacks a path or
 * any level has no block in its first row. The current level number goes to
 * CustomLevelStartWith.txt. Only one game instance runs at a time.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace LevelEditor.Tests
{
    public class TestLevelTests
    {
        [Fact]
        public void TestLevelWritesTheGamesFilesAndStartsTheGameOnceAtATime()
        {
            using (var editor = Editor.Start())
            {
                string gamePath = Path.Combine(editor.Folder, "GamePath.txt"), levels = Path.Combine(editor.GameFolder, "CustomLevels.lev");
                editor.Paint("Wall", "1,1");
                editor.Ui.Click("Test Level");
                // Without a path nothing is exported, so CustomLevels.lev is not created.
                editor.Confirm("No path to the game in the file! Please enter the path to the game into the GamePath.txt!");
                Assert.False(File.Exists(levels));

                File.WriteAllText(gamePath, editor.GameFolder);
                editor.Ui.Click("+");
                editor.Ui.Click("Test Level");
                // The new blank level 2 fails the first-row check, so no file is written and no
                // game starts.
                editor.Confirm("One or more levels do not have blocks in the first row / no blocks at all!");
                Assert.False(File.Exists(levels));
                Assert.Empty(Driver.Games(editor.GameFolder));

                editor.Paint("Colorarea", "1,1", "2,1", "1,2");
                editor.Ui.Click("Test Level");
                // These cells are painted on level 2, the selected level, and its row 1 gets
                // columns 1 and 2 as "OO".
                Assert.Equal(new[] { "LevelData[1][1] = \"X\"", "LevelData[2][1] = \"OO\"", "LevelData[2][2] = \"O\"" }, File.ReadAllLines(levels));
                // The start level is the one selected when Test Level is pressed, here level 2.
                Assert.Equal("2", File.ReadAllText(Path.Combine(editor.GameFolder, "CustomLevelStartWith.txt")));
                int[] games = null;
                Editor.Wait(() => (games = Driver.Games(editor.GameFolder)).Length == 1, "the game");
                int first = games[0];

                editor.Ui.Pick(1);
                editor.Ui.Click("Test Level");
                Assert.Equal("1", File.ReadAllText(Path.Combine(editor.GameFolder, "CustomLevelStartWith.txt")));
                // A second Test Level stops the running game and starts a new one, so still only
                // one runs, under a different id.
                Editor.Wait(() => (games = Driver.Games(editor.GameFolder)).Length == 1 && games[0] != first, "the first game stopped and the next one running");

                // The path now names a folder that does not exist, so starting the game fails and
                // the message asks the user to check GamePath.txt.
                File.WriteAllText(gamePath, Path.Combine(editor.Folder, "nothing-here"));
                editor.Ui.Click("Test Level");
                editor.Confirm("Could not start the game! Please check path in GamePath.txt!");
            }
        }
    }
}
