/*
 * Checks painting in the editor grid through the Editor helper. It covers which tool holds the red
 * frame, what each cell shows after presses and drags, the one-start-block rule, and clearing all
 * blocks. In ExpectCells each string is one grid row and each character one cell: O, X, S and _
 * stand for Colorarea, Wall, Startblock and Emptyblock, and . stands for an empty cell.
 */
using Xunit;

namespace LevelEditor.Tests
{
    public class DrawingTests
    {
        /// <summary>
        /// This title constant hides the Editor class name, so the tests reach the helper as
        /// LevelEditor.Tests.Editor.
        /// </summary>
        const string Editor = "SB-Maze Level Editor - Unnamed";

        [Fact]
        public void EachToolTakesTheFrameAndPaintsItsBlockADragPaintsARowAndTheRightButtonClears()
        {
            using (var editor = LevelEditor.Tests.Editor.Start())
            {
                // The frame starts on the first tool, which paints O, so Press(1,1) before any
                // tool click gives O in cell 1,1.
                Assert.Equal("#FF0000", editor.Ui.Pixel(Editor, 3, 40));
                editor.Press(1, 1);
                editor.Ui.Click("Wall");
                Assert.Equal("#FF0000", editor.Ui.Pixel(Editor, 113, 40));
                Assert.NotEqual("#FF0000", editor.Ui.Pixel(Editor, 3, 40));
                editor.Press(2, 1);
                editor.Ui.Click("Startblock");
                Assert.Equal("#FF0000", editor.Ui.Pixel(Editor, 3, 70));
                editor.Press(3, 1);
                editor.Ui.Click("Emptyblock");
                Assert.Equal("#FF0000", editor.Ui.Pixel(Editor, 113, 70));
                editor.Press(4, 1);
                editor.ExpectCells("OXS_...", ".......");

                editor.Ui.Click("Wall");
                // Dragging on row 2 from column 1 to column 5 with Wall fills five cells, giving
                // XXXXX.. for that row.
                editor.Drag(1, 5, 2);
                editor.ExpectCells("OXS_...", "XXXXX..");
                // A third argument of 3 is the right button, which empties cell 2,2 and then cell
                // 1,1, whatever block they held.
                editor.Press(2, 2, 3);
                editor.Press(1, 1, 3);
                editor.ExpectCells(".XS_...", "X.XXX..");
            }
        }

        [Fact]
        public void OnlyOneStartBlockUntilTheRightButtonClearsIt()
        {
            using (var editor = LevelEditor.Tests.Editor.Start())
            {
                editor.Paint("Startblock", "1,1");
                editor.ExpectCells("S......");
                editor.Press(3, 3);
                // A second start block is refused with this message, and the grid stays as it was.
                editor.Confirm("Only one startblock per level possible!");
                editor.ExpectCells("S......", ".......", ".......");

                editor.Press(1, 1, 3);
                editor.Press(3, 3);
                editor.ExpectCells(".......", ".......", "..S....");
            }
        }

        [Fact]
        public void DeleteAllBlocksMakesEveryCellWhite()
        {
            using (var editor = LevelEditor.Tests.Editor.Start())
            {
                editor.Paint("Wall", "1,1", "7,5");
                editor.Paint("Colorarea", "4,3");
                editor.ExpectCells("X......", ".......", "...O...", ".......", "......X");
                editor.Ui.Click("Delete all blocks");
                editor.ExpectCells(".......", ".......", ".......", ".......", ".......");
            }
        }
    }
}
