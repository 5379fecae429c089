/*
 * Starts the program without skipping its start screen and walks the playfield size prompts. Each
 * prompt takes an integer from 5 to 30. An empty, non-numeric or out-of-range answer brings
 * "Invalid input!" and the same question again. With a width of 7 and a height of 5, the editor
 * opens on a white grid of that size with its fixed set of buttons. Closing its window ends the
 * program.
 */
using System.Linq;
using Xunit;

namespace LevelEditor.Tests
{
    public class StartupTests
    {
        [Fact]
        public void StartScreenThenEditorAsksForAValidPlayfieldAndDrawsItWhite()
        {
            // This constructor is used instead of Editor.Start so that the start screen and the
            // size prompts are visible to the test.
            using (var editor = new Editor())
            {
                Editor.Wait(() => editor.Ui.IsShown("Start"), "the start screen");
                Assert.Contains("SB-Maze Level Editor", editor.Ui.Texts("Start"));
                // The region must hold more than 50 inked points, which shows text is drawn there.
                Assert.True(editor.Ui.Inked("Start", 90, 130, 150, 30) > 50, "Version 1.1 is drawn");

                // "4" and "31" fall one outside each end of the 5 to 30 range.
                foreach (string wrong in new[] { "", "abc", "4", "31" })
                {
                    Assert.Equal("SB-Maze Level Editor", editor.Expect("Playfieldwidth (5-30):"));
                    editor.Ui.Answer(wrong);
                    editor.Confirm("Invalid input!");
                }
                editor.Answer("Playfieldwidth (5-30):", "7");
                foreach (string wrong in new[] { "", "abc", "4", "31" })
                {
                    editor.Answer("Playfieldheight (5-30):", wrong);
                    editor.Confirm("Invalid input!");
                }
                editor.Answer("Playfieldheight (5-30):", "5");

                editor.ExpectCells(".......", ".......", ".......", ".......", ".......");
                // An 8 by 6 read reaches past the 7 wide field, and the eighth character of each
                // row reads "?", so nothing is drawn beyond the playfield.
                Assert.Equal("?????", string.Concat(editor.Cells(8, 6).Select(row => row[7])).Substring(0, 5));
                Assert.False(editor.Ui.IsShown("Start"));
                Assert.Equal("SB-Maze Level Editor - Unnamed", editor.Ui.Title());
                Assert.Equal(new[] { 640, 700 }, editor.Ui.Size("SB-Maze Level Editor - Unnamed"));
                // The level box entry "1" and empty texts are dropped, and the rest are sorted
                // ordinally before they are compared.
                Assert.Equal(
                    new[] { "+", "-", "Colorarea", "Delete all blocks", "Emptyblock", "FS", "Load", "Neu", "Save", "Startblock", "Test Level", "Wall", "▲", "▼" },
                    editor.Ui.Texts("SB-Maze Level Editor - Unnamed").Split('\n').Where(t => t.Length > 0 && t != "1").OrderBy(t => t, System.StringComparer.Ordinal));
                Assert.Equal("[1]", editor.Ui.Levels());

                editor.Ui.Close("SB-Maze Level Editor - Unnamed");
                Assert.True(editor.Ended(10), "closing the editor window ends the program");
            }
        }
    }
}
