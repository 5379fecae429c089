internal sealed partial class _SmallBasicProgram {
    /// <summary>
    /// Builds the playfield as a grid of 20-by-20 white rectangles and wires every cell to the
    /// "ShapeClicked" handler. Each handle is kept in the two-level array shape[x][y], and columns
    /// x and rows y both count from 1. If playfieldheight or playfieldwidth is below 1, the loops
    /// do nothing and no shapes are made, but performinglevelaction is still set to 0 at the end.
    /// </summary>
    internal static void createplayfield() {
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)330d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)331d);
        y = (Microsoft.SmallBasic.Library.Primitive)1d;
        while (true) {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((y <= playfieldheight))) {
                break;
            }
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)332d);
            x = (Microsoft.SmallBasic.Library.Primitive)1d;
            while (true) {
                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((x <= playfieldwidth))) {
                    break;
                }
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)333d);
                // The inner SetArrayValue stores the new rectangle under key y in the array
                // already held at shape[x]. The outer one writes that updated row back under key
                // x. Without the write-back, the new cell would be lost.
                shape = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Shapes.AddRectangle((Microsoft.SmallBasic.Library.Primitive)20d, (Microsoft.SmallBasic.Library.Primitive)20d), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(shape, x), y), shape, x);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)334d);
                // Cells sit 20 pixels apart, matching their 20-pixel size, so neighbours touch
                // with no gap. Row positions are pushed down by guispace. For example, cell (3,2)
                // lands at left 60 and top 40 + guispace, and cell (1,1) at 20, 20 + guispace.
                Microsoft.SmallBasic.Library.Shapes.Move(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(shape, x), y), x * (Microsoft.SmallBasic.Library.Primitive)20d, y * (Microsoft.SmallBasic.Library.Primitive)20d + guispace);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)335d);
                LitDev.LDShapes.BrushColour(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(shape, x), y), (Microsoft.SmallBasic.Library.Primitive)"White");
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)336d);
                x += (Microsoft.SmallBasic.Library.Primitive)1d;
            }
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)337d);
            y += (Microsoft.SmallBasic.Library.Primitive)1d;
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)338d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)339d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)340d);
        // This second pass runs only after the first has created every shape, so each shape[x][y]
        // read here already holds a handle.
        y = (Microsoft.SmallBasic.Library.Primitive)1d;
        while (true) {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((y <= playfieldheight))) {
                break;
            }
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)341d);
            x = (Microsoft.SmallBasic.Library.Primitive)1d;
            while (true) {
                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((x <= playfieldwidth))) {
                    break;
                }
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)342d);
                FC.FCControls.RegisterMouseDownEvent(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(shape, x), y), (Microsoft.SmallBasic.Library.Primitive)"ShapeClicked");
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)343d);
                // Mouse-move is routed to the same "ShapeClicked" routine as mouse-down. Moving
                // the pointer over a cell therefore calls the same code as clicking it.
                FC.FCControls.RegisterMouseMoveEvent(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(shape, x), y), (Microsoft.SmallBasic.Library.Primitive)"ShapeClicked");
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)344d);
                x += (Microsoft.SmallBasic.Library.Primitive)1d;
            }
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)345d);
            y += (Microsoft.SmallBasic.Library.Primitive)1d;
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)346d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)347d);
        // Cleared once the grid is built and wired, whatever its size.
        performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)0d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)348d);
    }

    /// <summary>
    /// Shows the load/save progress window, which is the LitDev window with ID 4.
    /// </summary>
    internal static void showsaveloadprogressbar() {
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)351d);
        // GraphicsWindow calls act on whichever window LDWindows.CurrentID selects. The ID is
        // switched to 4 only for the Show call.
        LitDev.LDWindows.CurrentID = (Microsoft.SmallBasic.Library.Primitive)4d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)352d);
        Microsoft.SmallBasic.Library.GraphicsWindow.Show();
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)353d);
        // Switching back to 1 makes later GraphicsWindow calls elsewhere in the program act on
        // window 1 again. Without this line they would keep targeting the progress window.
        LitDev.LDWindows.CurrentID = (Microsoft.SmallBasic.Library.Primitive)1d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)354d);
    }

    /// <summary>
    /// Hides window 4 using the same switch-and-restore of CurrentID as showsaveloadprogressbar.
    /// </summary>
    internal static void hidesaveloadprogressbar() {
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)357d);
        LitDev.LDWindows.CurrentID = (Microsoft.SmallBasic.Library.Primitive)4d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)358d);
        Microsoft.SmallBasic.Library.GraphicsWindow.Hide();
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)359d);
        LitDev.LDWindows.CurrentID = (Microsoft.SmallBasic.Library.Primitive)1d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)360d);
        // The bar is reset to 0 after hiding, so the next time the window is shown it starts
        // empty.
        LitDev.LDControls.ProgressBarValue(loadsaveprogressbar, (Microsoft.SmallBasic.Library.Primitive)0d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)361d);
    }

    /// <summary>
    /// Redraws the label, bar and percent text for the current step of a save or load. It reads the
    /// class-level values i, levelnrlist, levelnr and maxlevel and changes none of them. If neither
    /// save nor load equals 1, it only activates window 4.
    /// </summary>
    internal static void refreshsaveloadprogressbar() {
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)364d);
        // This sets Active, not CurrentID, so it brings window 4 forward without changing which
        // window later GraphicsWindow calls target.
        LitDev.LDWindows.Active = (Microsoft.SmallBasic.Library.Primitive)4d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)365d);
        // Save is checked first, so if both save and load equal 1, only the saving progress is
        // shown.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(save == (Microsoft.SmallBasic.Library.Primitive)1d)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)366d);
            Microsoft.SmallBasic.Library.Shapes.SetText(loadsavetext, (Microsoft.SmallBasic.Library.Primitive)"Saving Level: " + i + (Microsoft.SmallBasic.Library.Primitive)"/" + Microsoft.SmallBasic.Library.Array.GetItemCount(levelnrlist));
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)367d);
            // Progress is i as a share of the number of entries in levelnrlist, scaled to 0–100.
            // For example, i = 3 with 8 entries gives 3 / 8 * 100 = 37.5.
            LitDev.LDControls.ProgressBarValue(loadsaveprogressbar, i / Microsoft.SmallBasic.Library.Array.GetItemCount(levelnrlist) * (Microsoft.SmallBasic.Library.Primitive)100d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)368d);
            // The same ratio is shown with one decimal place and a " %" suffix. With i = 3 of 8
            // entries, this gives "37.5 %".
            Microsoft.SmallBasic.Library.Shapes.SetText(percentdonetext, LitDev.LDMath.FixDecimal(i / Microsoft.SmallBasic.Library.Array.GetItemCount(levelnrlist) * (Microsoft.SmallBasic.Library.Primitive)100d, (Microsoft.SmallBasic.Library.Primitive)1d) + (Microsoft.SmallBasic.Library.Primitive)" %");
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)369d);
        }
        else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(load == (Microsoft.SmallBasic.Library.Primitive)1d)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)370d);
            Microsoft.SmallBasic.Library.Shapes.SetText(loadsavetext, (Microsoft.SmallBasic.Library.Primitive)"Loading Level: " + levelnr + (Microsoft.SmallBasic.Library.Primitive)"/" + maxlevel);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)371d);
            // For a load, progress is levelnr over maxlevel. For example, levelnr 5 of maxlevel 20
            // gives 25, shown as "25.0 %" or "25 %" depending on how FixDecimal formats whole
            // numbers.
            LitDev.LDControls.ProgressBarValue(loadsaveprogressbar, levelnr / maxlevel * (Microsoft.SmallBasic.Library.Primitive)100d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)372d);
            Microsoft.SmallBasic.Library.Shapes.SetText(percentdonetext, LitDev.LDMath.FixDecimal(levelnr / maxlevel * (Microsoft.SmallBasic.Library.Primitive)100d, (Microsoft.SmallBasic.Library.Primitive)1d) + (Microsoft.SmallBasic.Library.Primitive)" %");
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)373d);
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)374d);
    }
}
