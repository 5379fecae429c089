/*
 * Drives a running editor through its About and Help windows. Each test clicks a point in the
 * editor window to open one of them and checks its read-only rich text. For About, it also checks
 * that more than 100 pixels are inked in two areas. Each test then shuts the window with its own
 * Close button.
 */
using Xunit;

namespace LevelEditor.Tests
{
    public class AboutHelpTests
    {
        const string About = "About SB-Maze Level Editor";

        [Fact]
        public void InfoButtonShowsAboutUntilItsCloseButtonWhileTheEditorGoesOn()
        {
            using (var editor = Editor.Start())
            {
                editor.Ui.ClickAt(615, 30);
                Assert.True(editor.Ui.IsShown(About));
                Assert.StartsWith("- Version 0.7 -\nfirst Version with working editor", editor.Ui.RichText(About));
                Assert.Contains("- Version 1.1 -\nImprovements, Progressbar", editor.Ui.RichText(About));
                Assert.True(editor.Ui.IsReadOnly(About));
                // Each test counts inked pixels in a rectangle of the About window, so drawn text
                // is checked without matching exact pixels.
                Assert.True(editor.Ui.Inked(About, 50, 5, 300, 40) > 100, "the big title is drawn");
                Assert.True(editor.Ui.Inked(About, 5, 105, 200, 75) > 100, "author, version, dates and LitDev lines are drawn");

                // Closing by the title bar must leave About open, and painting Wall on cell 1,1
                // must still give X, so the editor keeps working beside the open window.
                editor.Ui.Close(About);
                Assert.True(editor.Ui.IsShown(About), "the title bar can't close it");
                editor.Paint("Wall", "1,1");
                editor.ExpectCells("X......");

                editor.Ui.Click("Close");
                Assert.False(editor.Ui.IsShown(About));
            }
        }

        [Fact]
        public void HelpButtonShowsTheHelpFileUntilItsCloseButton()
        {
            using (var editor = Editor.Start())
            {
                editor.Ui.ClickAt(615, 65);
                Assert.True(editor.Ui.IsShown("Help"));
                string help = editor.Ui.RichText("Help");
                Assert.StartsWith("Help\n", help);
                Assert.Contains("Colorarea, Wall, Startblock and Emptyblock", help);
                // Finding no "\par" shows that the help file was loaded as rich text and not shown
                // as raw RTF codes.
                Assert.DoesNotContain("\\par", help);
                Assert.True(editor.Ui.IsReadOnly("Help"));

                editor.Ui.Click("Close");
                Assert.False(editor.Ui.IsShown("Help"));
            }
        }
    }
}
