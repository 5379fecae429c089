/*
 * Covers the level list: "+" adds a blank level, "-" deletes the selected one, the arrows swap a
 * level with its neighbour, and Neu resets everything. In the level box the selected level is
 * shown in brackets, as in "1 [2]". Each level keeps its own cells when another level is picked.
 * In the cell rows, "." is white, "O" Colorarea, "X" Wall, "S" Startblock and "_" Emptyblock.
 */
using System.IO;
using Xunit;

namespace LevelEditor.Tests
{
    public class LevelTests
    {
        [Fact]
        public void PlusAddsAnEmptyLevelAndTheLevelBoxSwitchesBetweenKeptLevels()
        {
            using (var editor = Editor.Start())
            {
                editor.Paint("Colorarea", "1,1");
                editor.Ui.Click("+");
                // The new level becomes the selected one, and its cells start white.
                Assert.Equal("1 [2]", editor.Ui.Levels());
                editor.ExpectCells(".......", ".......");
                editor.Paint("Wall", "2,2");

                editor.Ui.Pick(1);
                editor.ExpectCells("O......", ".......");
                editor.Ui.Pick(2);
                editor.ExpectCells(".......", ".X.....");
            }
        }

        [Fact]
        public void MinusKeepsOneLevelAndMovesTheLaterLevelsUp()
        {
            using (var editor = Editor.Start())
            {
                // With only one level, "-" is refused, so at least one level always remains.
                editor.Ui.Click("-");
                editor.Confirm("Not every level can be deleted. To delete this level use 'Delete All Blocks'!");
                editor.Paint("Colorarea", "1,1");
                editor.Ui.Click("+");
                editor.Paint("Wall", "2,1");
                editor.Ui.Click("+");
                editor.Paint("Startblock", "3,1");

                editor.Ui.Pick(2);
                // Deleting level 2 of three moves the Startblock level up into slot 2.
                editor.Ui.Click("-");
                Assert.Equal("[1] 2", editor.Ui.Levels());
                editor.ExpectCells("O......");
                editor.Ui.Pick(2);
                editor.ExpectCells("..S....");

                editor.Ui.Click("+");
                editor.Paint("Emptyblock", "4,1");
                editor.Ui.Pick(1);
                // Deleting level 1 moves every later level up one place. Selection stays on slot
                // 1, which now holds the former level 2.
                editor.Ui.Click("-");
                Assert.Equal("[1] 2", editor.Ui.Levels());
                editor.ExpectCells("..S....");
                // "▼" moves the selected level down and keeps it selected, so its cells are still
                // shown from slot 2.
                editor.Ui.Click("▼");
                Assert.Equal("1 [2]", editor.Ui.Levels());
                editor.ExpectCells("..S....");
                editor.Ui.Pick(1);
                // The Emptyblock painted at column 4 of the former level 3 now sits in slot 1.
                editor.ExpectCells("..._...");

                string file = Path.Combine(editor.Folder, "del.lev");
                // Loading replaces the levels built so far with the two levels in the file.
                File.WriteAllLines(file, new[] { "LevelData[1][1] = \"XXXX\"", "LevelData[1][2] = \"S\"", "LevelData[2][1] = \"X\"", "LevelData[2][2] = \"S\"" });
                editor.ChooseFile("Load", file);
                Editor.Wait(() => editor.Ui.Cells(7, 1)[0] == "XXXX...", "the loaded level 1");
                // The load leaves level 1 selected, so "-" removes it and the file's second level
                // moves up.
                editor.Ui.Click("-");
                editor.ExpectCells("X......", "S......");
            }
        }

        [Fact]
        public void ArrowsSwapALevelWithItsNeighbourWithTheCellsJustPainted()
        {
            using (var editor = Editor.Start())
            {
                // Level 1 cannot move up, just as the last level below cannot move down.
                editor.Ui.Click("▲");
                editor.Confirm("Level can't be moved higher!");
                editor.Paint("Colorarea", "1,1");
                editor.Ui.Click("+");
                editor.Ui.Click("▼");
                editor.Confirm("Level can't be moved lower!");

                editor.Paint("Wall", "2,2");
                // The wall was painted just before "▲", and it travels with level 2 into slot 1.
                editor.Ui.Click("▲");
                Assert.Equal("[1] 2", editor.Ui.Levels());
                editor.ExpectCells(".......", ".X.....");
                editor.Ui.Pick(2);
                editor.ExpectCells("O......", ".......");

                editor.Ui.Pick(1);
                editor.Paint("Startblock", "3,3");
                // The Startblock painted just before "▼" is part of the level that moves down.
                editor.Ui.Click("▼");
                Assert.Equal("1 [2]", editor.Ui.Levels());
                editor.ExpectCells(".......", ".X.....", "..S....");
                editor.Ui.Pick(1);
                editor.ExpectCells("O......", ".......", ".......");
            }
        }

        [Fact]
        public void NeuLeavesOneWhiteUnnamedLevel()
        {
            using (var editor = Editor.Start())
            {
                editor.Paint("Wall", "1,1");
                editor.Ui.Click("+");
                editor.Paint("Wall", "2,2");
                // Neu leaves one level, resets the title to Unnamed and whites out the cells.
                editor.Ui.Click("Neu");
                Assert.Equal("[1]", editor.Ui.Levels());
                Assert.Equal("SB-Maze Level Editor - Unnamed", editor.Ui.Title());
                editor.ExpectCells(".......", ".......");
                editor.Ui.Click("+");
                Assert.Equal("1 [2]", editor.Ui.Levels());
                // The new level 1 is still white after "+", so the earlier walls did not survive
                // Neu.
                editor.Ui.Pick(1);
                editor.ExpectCells(".......", ".......");
            }
        }
    }
}
