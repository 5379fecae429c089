/*
 * Drives the editor's Save, fast save (FS) and Load paths end to end and checks the level file
 * they read and write. Each saved line is "LevelData[level][row] = ..." and holds only the painted
 * cells of that row in column order. White cells are left out, and rows with no blocks are left
 * out entirely. A save goes through only when every level has a block in its first row. After a
 * save or load the window title carries the file's path, and FS then reuses that path without
 * asking.
 */
using System.IO;
using Xunit;

namespace LevelEditor.Tests
{
    public class FileTests
    {
        /// <summary>
        /// Both Save and FS show this refusal, so every test that expects it shares one copy.
        /// </summary>
        const string NoBlocks = "One or more levels do not have blocks in the first row / no blocks at all!";

        [Fact]
        public void SaveWritesTheBlocksOfEachLevelAndNamesTheWindow()
        {
            using (var editor = Editor.Start())
            {
                string file = Path.Combine(editor.Folder, "two.lev");
                // Only the level extension is accepted, so a .txt target is refused before any
                // level is checked.
                editor.ChooseFile("Save", Path.Combine(editor.Folder, "two.txt"));
                editor.Confirm("File is no Levelfile!");
                // A wall only in row 2 leaves row 1 blockless, so the save is refused and no file
                // is created.
                editor.Paint("Wall", "1,2");
                editor.ChooseFile("Save", file);
                editor.Confirm(NoBlocks);
                Assert.False(File.Exists(file));

                // Columns 1 and 3 are painted and column 2 stays white, so row 1 is saved as "OO"
                // with no gap.
                editor.Paint("Colorarea", "1,1", "3,1");
                editor.Ui.Click("+");
                editor.Paint("Startblock", "2,1");
                // The Emptyblock is saved as a space, so level 2 row 1 (column 2 Startblock,
                // column 3 Emptyblock) becomes "S ".
                editor.Paint("Emptyblock", "3,1");
                editor.ChooseFile("Save", file);
                Editor.Wait(() => editor.Ui.Title() == "SB-Maze Level Editor - " + file, "the file's name in the title");
                Assert.Equal(new[] { "LevelData[1][1] = \"OO\"", "LevelData[1][2] = \"X\"", "LevelData[2][1] = \"S \"" }, File.ReadAllLines(file));
                // The progress window is hidden once saving ends, but its texts still show that
                // both levels were written.
                Assert.False(editor.Ui.IsShown("Please wait..."));
                Assert.Contains("Saving Level: 2/2", editor.Ui.Texts("Please wait..."));
                Assert.Contains("100 %", editor.Ui.Texts("Please wait..."));
            }
        }

        [Fact]
        public void FastSaveNeedsAFileAndThenWritesItAgainWithoutAsking()
        {
            using (var editor = Editor.Start())
            {
                // The extension is written in upper case, and Save still accepts it.
                string file = Path.Combine(editor.Folder, "fast.LEV");
                // FS needs a path from an earlier Save or Load, so it is refused here.
                editor.Ui.Click("FS");
                editor.Confirm("No file opened!");
                editor.Paint("Wall", "1,1");
                editor.ChooseFile("Save", file);
                Editor.Wait(() => File.Exists(file), "the saved file");

                editor.Paint("Colorarea", "2,1", "1,3");
                editor.Ui.Click("FS");
                // FS writes straight to the remembered file and opens no dialog.
                Assert.Null(editor.Ui.FileDialog());
                Assert.Equal(new[] { "LevelData[1][1] = \"XO\"", "LevelData[1][3] = \"O\"" }, File.ReadAllLines(file));

                editor.Press(1, 1, 3);
                editor.Press(2, 1, 3);
                // With row 1 of level 1 emptied, FS is refused and the file keeps its earlier
                // contents.
                editor.Ui.Click("FS");
                editor.Confirm(NoBlocks);
                Assert.Equal(new[] { "LevelData[1][1] = \"XO\"", "LevelData[1][3] = \"O\"" }, File.ReadAllLines(file));
            }
        }

        [Fact]
        public void LoadRefusesOtherFilesAndBringsBackSavedLevelsRowByRow()
        {
            using (var editor = Editor.Start())
            {
                string file = Path.Combine(editor.Folder, "rows.lev"), other = Path.Combine(editor.Folder, "other.lev");
                File.WriteAllText(Path.Combine(editor.Folder, "other.txt"), "LevelData[1][1] = \"O\"");
                // This file starts at level 2 with no level 1, and Load rejects it as invalid.
                File.WriteAllText(other, "LevelData[2][1] = \"O\"");
                editor.ChooseFile("Load", Path.Combine(editor.Folder, "other.txt"));
                editor.Confirm("File is no levelfile!");
                editor.ChooseFile("Load", other);
                editor.Confirm("Invalid file!");

                editor.Paint("Colorarea", "1,1", "1,2");
                editor.Paint("Startblock", "1,5");
                editor.Ui.Click("+");
                editor.Paint("Wall", "1,1", "2,1");
                editor.ChooseFile("Save", file);
                Editor.Wait(() => File.Exists(file), "the saved file");
                string[] saved = File.ReadAllLines(file);
                // Neu clears the levels first, so the load below must bring them back from the
                // file.
                editor.Ui.Click("Neu");

                editor.ChooseFile("Load", file);
                Editor.Wait(() => editor.Ui.Levels() == "[1] 2", "both levels in the level box");
                // Rows 3 and 4 are not in the file, so they come back white, while the Startblock
                // returns to row 5.
                editor.ExpectCells("O......", "O......", ".......", ".......", "S......");
                Assert.Equal("SB-Maze Level Editor - " + file, editor.Ui.Title());
                Assert.Contains("Loading Level: 2/2", editor.Ui.Texts("Please wait..."));
                editor.Ui.Pick(2);
                editor.ExpectCells("XX.....", ".......");

                // The file is deleted before FS, so the equality shows that FS writes the loaded
                // path again with the same contents.
                File.Delete(file);
                editor.Ui.Click("FS");
                Assert.Equal(saved, File.ReadAllLines(file));
            }
        }
    }
}
