internal sealed partial class _SmallBasicProgram {
    /// <summary>
    /// Handles every button in the editor window. Each block compares Controls.LastClickedButton
    /// with one button and runs only when they match, so at most one block does work per click.
    /// Every level action first checks performinglevelaction and sets it to 1, which blocks a
    /// second action from starting while the first is still running. Each path that sets the flag
    /// also resets it to 0 before the handler returns.
    /// </summary>
    internal static void btnclick() {
        // The SBDebug.Break calls carry step numbers for the debugger and do not change program
        // state. Removing or reordering them changes only what the debugger reports.
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)377d);
        // Every block tests LastClickedButton with a Primitive == comparison, which yields a
        // Primitive truth value, and ConvertToBoolean turns that into the C# bool the if needs.
        // The blocks are separate if statements rather than an else-if chain, so every test runs
        // on every call. LastClickedButton holds a single button, so only the matching block does
        // work. A new button needs its own block placed anywhere in this sequence, because no
        // block depends on another having run.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == colorareabtn)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)378d);
            // The select frame is placed over the chosen button. The four block buttons sit at x 3
            // and 113 and at y 28 and 58, and exactly one of the four selected flags is 1 at a
            // time.
            Microsoft.SmallBasic.Library.Shapes.Move(selectshape, (Microsoft.SmallBasic.Library.Primitive)3d, (Microsoft.SmallBasic.Library.Primitive)28d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)379d);
            // The four selected flags form a one-of-four choice. Each tool block writes 1 into its
            // own flag and 0 into the other three, so any tool block leaves exactly one flag set,
            // whatever the flags held before. Adding a fifth tool button means clearing its flag
            // in all four existing blocks and clearing all four flags in the new block. Otherwise
            // two tools could report as selected at once.
            colorareabtnselected = (Microsoft.SmallBasic.Library.Primitive)1d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)380d);
            wallbtnselected = (Microsoft.SmallBasic.Library.Primitive)0d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)381d);
            startareabtnselected = (Microsoft.SmallBasic.Library.Primitive)0d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)382d);
            emptycubebtnselected = (Microsoft.SmallBasic.Library.Primitive)0d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)383d);
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)384d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)385d);
        // The wall tool uses the same steps as the color area block. The frame moves to the right
        // column at y 28, then wall's flag is set to 1 and the other three are cleared. The frame
        // position and the flags are set separately, so a button that is moved on screen needs its
        // Move coordinates changed here as well.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == wallbtn)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)386d);
            Microsoft.SmallBasic.Library.Shapes.Move(selectshape, (Microsoft.SmallBasic.Library.Primitive)113d, (Microsoft.SmallBasic.Library.Primitive)28d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)387d);
            wallbtnselected = (Microsoft.SmallBasic.Library.Primitive)1d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)388d);
            colorareabtnselected = (Microsoft.SmallBasic.Library.Primitive)0d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)389d);
            startareabtnselected = (Microsoft.SmallBasic.Library.Primitive)0d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)390d);
            emptycubebtnselected = (Microsoft.SmallBasic.Library.Primitive)0d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)391d);
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)392d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)393d);
        // The start area tool takes the left column of the second row, at x 3 and y 58. Its own
        // flag is set first and the others are cleared after it. The order of these four writes
        // makes no difference, because none of them is read before the block ends.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == startareabtn)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)394d);
            Microsoft.SmallBasic.Library.Shapes.Move(selectshape, (Microsoft.SmallBasic.Library.Primitive)3d, (Microsoft.SmallBasic.Library.Primitive)58d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)395d);
            startareabtnselected = (Microsoft.SmallBasic.Library.Primitive)1d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)396d);
            wallbtnselected = (Microsoft.SmallBasic.Library.Primitive)0d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)397d);
            colorareabtnselected = (Microsoft.SmallBasic.Library.Primitive)0d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)398d);
            emptycubebtnselected = (Microsoft.SmallBasic.Library.Primitive)0d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)399d);
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)400d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)401d);
        // The empty cube tool takes the right column of the second row, at x 113 and y 58, which
        // completes the two-by-two layout of the four tool buttons. Its block clears the other
        // three flags exactly as the other tool blocks do.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == emptycubebtn)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)402d);
            Microsoft.SmallBasic.Library.Shapes.Move(selectshape, (Microsoft.SmallBasic.Library.Primitive)113d, (Microsoft.SmallBasic.Library.Primitive)58d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)403d);
            emptycubebtnselected = (Microsoft.SmallBasic.Library.Primitive)1d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)404d);
            startareabtnselected = (Microsoft.SmallBasic.Library.Primitive)0d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)405d);
            wallbtnselected = (Microsoft.SmallBasic.Library.Primitive)0d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)406d);
            colorareabtnselected = (Microsoft.SmallBasic.Library.Primitive)0d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)407d);
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)408d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)409d);
        // New combines the button test and the busy test in one op_And. Both Primitive operands
        // are evaluated before the result is converted, so the busy test adds no early exit. A
        // click that arrives while another level action holds the flag is ignored without any
        // message, whereas the other level actions nest their busy test in a separate if.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Controls.LastClickedButton == newbtn, performinglevelaction != (Microsoft.SmallBasic.Library.Primitive)1d))) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)410d);
            // New resets the editor to one empty level called "Unnamed", which Quick Save treats
            // as having no file.
            titlepath = (Microsoft.SmallBasic.Library.Primitive)"Unnamed";
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)411d);
            // The window title is rebuilt from titlepath here, in Save and in Load. Quick Save
            // reads titlepath, not the window title, when it decides whether a file is known and
            // where to write, so the two must be changed together.
            Microsoft.SmallBasic.Library.GraphicsWindow.Title = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor - " + titlepath;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)412d);
            // The screen is cleared first and the level arrays afterwards, the same order Load
            // uses. Nothing from the old set stays visible while the arrays are being reset.
            deleteall();
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)413d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)414d);
            // The nested loops write "" into leveldata[i][j] for every level from 1 to the old
            // levelcount and every row from 1 to playfieldheight. Each write reads the inner array
            // leveldata[i], sets element j on it, and stores the result back at index i, because
            // SetArrayValue returns a new array value instead of changing the one passed in. With
            // levelcount 3 and playfieldheight 10, thirty cells are cleared.
            i = (Microsoft.SmallBasic.Library.Primitive)1d;
            while (true) {
                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= levelcount)) {
                    break;
                }
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)415d);
                j = (Microsoft.SmallBasic.Library.Primitive)1d;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(j <= playfieldheight)) {
                        break;
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)416d);
                    // Rows are cleared for the old levelcount, before that value is reset to 1, so
                    // no data from higher levels remains.
                    leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, i), j), leveldata, i);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)417d);
                    j += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)418d);
                i += (Microsoft.SmallBasic.Library.Primitive)1d;
            }
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)419d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)420d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)421d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)422d);
            // In Small Basic, storing an empty value in an array entry removes that entry.
            // Blanking levelnrlist up to the old count therefore empties the list completely
            // before it is refilled. With an old count of 4, entries 1 to 4 are removed and only
            // entry 1 comes back in the refill loop below. GetItemCount on the list then reports
            // 1, matching the new levelcount.
            i = (Microsoft.SmallBasic.Library.Primitive)1d;
            while (true) {
                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= levelcount)) {
                    break;
                }
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)423d);
                levelnrlist = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"", levelnrlist, i);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)424d);
                i += (Microsoft.SmallBasic.Library.Primitive)1d;
            }
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)425d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)426d);
            // From here on currentlevel and levelcount are both 1. This is the same state that
            // Load leaves behind after it reads a file that holds one level.
            currentlevel = (Microsoft.SmallBasic.Library.Primitive)1d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)427d);
            levelcount = (Microsoft.SmallBasic.Library.Primitive)1d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)428d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)429d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)430d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)431d);
            // Because levelcount was just set to 1, this loop runs once and stores the value 1 at
            // index 1. The combo box then offers a single entry.
            i = (Microsoft.SmallBasic.Library.Primitive)1d;
            while (true) {
                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= levelcount)) {
                    break;
                }
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)432d);
                levelnrlist = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(i, levelnrlist, i);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)433d);
                i += (Microsoft.SmallBasic.Library.Primitive)1d;
            }
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)434d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)435d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)436d);
            // Every list built in this handler holds the value i at index i. Selecting 1 therefore
            // picks both the first entry and level 1, whichever of the two ComboBoxSelect goes by.
            // The content is replaced before the selection is made, so the selection applies to
            // the new one-entry list.
            LitDev.LDControls.ComboBoxContent(levelnrbox, levelnrlist);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)437d);
            LitDev.LDControls.ComboBoxSelect(levelnrbox, (Microsoft.SmallBasic.Library.Primitive)1d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)438d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)439d);
            // The empty level 1 is drawn. The flag is reset even though New never set it.
            loadleveldatafromarray();
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)440d);
            performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)0d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)441d);
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)442d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)443d);
        // Save and test writes every level into CustomLevels.lev in the game folder. It also
        // writes the selected level number to CustomLevelStartWith.txt and starts the game with
        // the LoadCustomLevels argument.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == savetestbtn)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)444d);
            // In Save and test, the flag is tested before GamePath.txt is read but is only set to
            // 1 once a non-empty path has been found. On the missing-path branch the flag is
            // neither set nor reset, and the handler only shows the error.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(performinglevelaction != (Microsoft.SmallBasic.Library.Primitive)1d)) {
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)445d);
                // GamePath.txt must sit next to this program and hold the game folder with no
                // trailing backslash, because file names are added after "\\". If the file is
                // empty or missing, the code shows the error in the else branch and writes
                // nothing.
                gamepath = Microsoft.SmallBasic.Library.File.ReadContents(Microsoft.SmallBasic.Library.Program.Directory + (Microsoft.SmallBasic.Library.Primitive)"\\GamePath.txt");
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)446d);
                // Only an empty result is rejected here. Whether the text names an existing folder
                // is not checked at this point, so a wrong path gets past this test and surfaces
                // only when the game cannot be started further down.
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(gamepath != (Microsoft.SmallBasic.Library.Primitive)"")) {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)447d);
                    performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)1d;
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)448d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)449d);
                    // filepath is shared with Save, Quick Save and Load, and this branch
                    // overwrites it with the fixed game file. The last dialog path is therefore
                    // not kept in filepath. titlepath is left alone here, so Quick Save still
                    // targets the user's own file afterwards.
                    filepath = gamepath + (Microsoft.SmallBasic.Library.Primitive)"\\CustomLevels.lev";
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)450d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)451d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)452d);
                    // This copies the blocks currently on screen into leveldata before the check
                    // below, so the check sees the level that is being edited and not a stale
                    // copy.
                    saveleveldatatoarray();
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)453d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)454d);
                    // notfirstrowusederror is cleared before the scan so that a failure from an
                    // earlier attempt cannot block this one. Inside the loop it can only be raised
                    // to 1 and is never lowered again, so a single failing level anywhere in the
                    // set decides the result.
                    notfirstrowusederror = (Microsoft.SmallBasic.Library.Primitive)0d;
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)455d);
                    // Only row 1 of each level is inspected, and blocks in lower rows do not
                    // count. For example, a level with blocks only in row 2 fails, because its row
                    // 1 holds nothing but "?" placeholders. A row 1 that keeps even one character
                    // after the Replace passes.
                    i = (Microsoft.SmallBasic.Library.Primitive)1d;
                    while (true) {
                        if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= levelcount)) {
                            break;
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)456d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)457d);
                        // A level fails the check when row 1 is empty, or when it holds only "?"
                        // characters. "?" marks a cell with no block, so after the Replace a row
                        // of only "?" becomes "". One failing level blocks the whole save.
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or(LitDev.LDText.Replace(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, i), (Microsoft.SmallBasic.Library.Primitive)1d), (Microsoft.SmallBasic.Library.Primitive)"?", (Microsoft.SmallBasic.Library.Primitive)"") == (Microsoft.SmallBasic.Library.Primitive)"", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, i), (Microsoft.SmallBasic.Library.Primitive)1d) == (Microsoft.SmallBasic.Library.Primitive)""))) {
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)458d);
                            notfirstrowusederror = (Microsoft.SmallBasic.Library.Primitive)1d;
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)459d);
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)460d);
                        i += (Microsoft.SmallBasic.Library.Primitive)1d;
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)461d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)462d);
                    // When any level fails, no file is deleted or written and the game is not
                    // started. The flag reset and the progress bar hide still run afterwards,
                    // because those steps come after this if-else inside the same branch.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(notfirstrowusederror == (Microsoft.SmallBasic.Library.Primitive)1d)) {
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)463d);
                        FC.FCDialogs.T_InformationDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)464d);
                        FC.FCDialogs.ShowMessageAsInformation((Microsoft.SmallBasic.Library.Primitive)"One or more levels do not have blocks in the first row / no blocks at all!");
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)465d);
                    }
                    else {
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)466d);
                        // The file is deleted first because File.WriteLine writes at a given line
                        // number. Any lines left from a longer earlier save would otherwise remain
                        // after the new data.
                        Microsoft.SmallBasic.Library.File.DeleteFile(filepath);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)467d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)468d);
                        // textfilelinenumber counts one step for every row of every level,
                        // including rows that are skipped as empty. This leaves gaps in the
                        // numbering. For example, with playfieldheight 10, row 1 of level 2 is
                        // written at line 11 even when level 1 used only 3 rows.
                        textfilelinenumber = (Microsoft.SmallBasic.Library.Primitive)0d;
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)469d);
                        // saveleveldatatoarray is called a second time after the file has been
                        // deleted. leveldata again reflects the screen immediately before the rows
                        // are written out.
                        saveleveldatatoarray();
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)470d);
                        // The progress bar is shown only on the writing path. The hide call at the
                        // end of the branch also runs after the first-row error, when the bar was
                        // never shown.
                        showsaveloadprogressbar();
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)471d);
                        // The outer loop visits level numbers in ascending order, which is the
                        // order the Load button's line search relies on. Within each level, rows
                        // follow y from 1 to playfieldheight. Rows of one level therefore always
                        // come before any row of a higher level in the written output.
                        i = (Microsoft.SmallBasic.Library.Primitive)1d;
                        while (true) {
                            // This loop uses the size of levelnrlist as its bound, while the check
                            // above uses levelcount. The two counts must stay equal, so every
                            // level action rebuilds levelnrlist from levelcount.
                            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= Microsoft.SmallBasic.Library.Array.GetItemCount(levelnrlist))) {
                                break;
                            }
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)472d);
                            // load is set to 0 and save to 1 on every pass, just before
                            // refreshsaveloadprogressbar is called, so those shared fields
                            // describe a save each time the bar is refreshed. The Load block sets
                            // the same two fields the other way round before its own refresh
                            // calls.
                            load = (Microsoft.SmallBasic.Library.Primitive)0d;
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)473d);
                            save = (Microsoft.SmallBasic.Library.Primitive)1d;
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)474d);
                            refreshsaveloadprogressbar();
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)475d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)476d);
                            y = (Microsoft.SmallBasic.Library.Primitive)1d;
                            while (true) {
                                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(y <= playfieldheight)) {
                                    break;
                                }
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)477d);
                                // textfilelinenumber starts at 0 and grows by one for every y,
                                // whether or not that row is written. The value passed to
                                // WriteLine is therefore (i - 1) times playfieldheight plus y.
                                // With playfieldheight 10, row 4 of level 3 is sent with the
                                // number 24.
                                textfilelinenumber += (Microsoft.SmallBasic.Library.Primitive)1d;
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)478d);
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)479d);
                                // The game file stores rows with the "?" placeholders removed.
                                // Rows that end up empty are not written at all.
                                gameleveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue(LitDev.LDText.Replace(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, i), y), (Microsoft.SmallBasic.Library.Primitive)"?", (Microsoft.SmallBasic.Library.Primitive)""), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(gameleveldata, i), y), gameleveldata, i);
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)480d);
                                // Only rows that still hold at least one character after the
                                // Replace reach WriteLine. A level with blocks in rows 1 and 3
                                // produces exactly two lines for that level.
                                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(gameleveldata, i), y) != (Microsoft.SmallBasic.Library.Primitive)"")) {
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)481d);
                                    // Each line has the form LevelData[i][y] = "row", with
                                    // character 34 as the double quote. The Load button reads this
                                    // same format back, and it needs the level numbers to appear
                                    // in ascending order.
                                    Microsoft.SmallBasic.Library.File.WriteLine(filepath, textfilelinenumber, (Microsoft.SmallBasic.Library.Primitive)"LevelData[" + i + (Microsoft.SmallBasic.Library.Primitive)"][" + y + (Microsoft.SmallBasic.Library.Primitive)"] = " + Microsoft.SmallBasic.Library.Text.GetCharacter((Microsoft.SmallBasic.Library.Primitive)34d) + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(gameleveldata, i), y) + Microsoft.SmallBasic.Library.Text.GetCharacter((Microsoft.SmallBasic.Library.Primitive)34d));
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)482d);
                                }
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)483d);
                                y += (Microsoft.SmallBasic.Library.Primitive)1d;
                            }
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)484d);
                            i += (Microsoft.SmallBasic.Library.Primitive)1d;
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)485d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)486d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)487d);
                        // This stops the game instance that the previous test started, so only one
                        // test copy runs at a time. On the first test lastprocessid has not been
                        // set yet.
                        LitDev.LDProcess.Stop(lastprocessid);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)488d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)489d);
                        // CustomLevelStartWith.txt receives the value selected in the level combo
                        // box. Every level action in this handler leaves that selection on the
                        // level it makes current, so this is normally the level being edited when
                        // the button is clicked.
                        Microsoft.SmallBasic.Library.File.WriteContents(gamepath + (Microsoft.SmallBasic.Library.Primitive)"\\CustomLevelStartWith.txt", LitDev.LDControls.ComboBoxGetSelected(levelnrbox));
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)490d);
                        // The game executable is expected in the game folder as SB-Maze.exe. It
                        // receives the single argument LoadCustomLevels. The returned value is
                        // kept in lastprocessid so the next test run can stop this instance before
                        // starting another.
                        lastprocessid = LitDev.LDProcess.Start(gamepath + (Microsoft.SmallBasic.Library.Primitive)"\\SB-Maze.exe", (Microsoft.SmallBasic.Library.Primitive)"LoadCustomLevels");
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)491d);
                        // LDProcess.Start returns -1 when the executable cannot be started. In
                        // that case the level file has already been written.
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(lastprocessid == -(Microsoft.SmallBasic.Library.Primitive)1d)) {
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)492d);
                            FC.FCDialogs.T_InformationDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)493d);
                            FC.FCDialogs.ShowMessageAsError((Microsoft.SmallBasic.Library.Primitive)"Could not start the game! Please check path in GamePath.txt!");
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)494d);
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)495d);
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)496d);
                    // This reset is reached after both the first-row error and a completed write.
                    // Once the flag has been set in this branch, it is always back at 0 when the
                    // branch ends.
                    performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)0d;
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)497d);
                    // The progress bar is hidden on both the success path and the error path of
                    // this branch.
                    hidesaveloadprogressbar();
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)498d);
                }
                else {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)499d);
                    FC.FCDialogs.T_InformationDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)500d);
                    FC.FCDialogs.ShowMessageAsError((Microsoft.SmallBasic.Library.Primitive)"No path to the game in the file! Please enter the path to the game into the GamePath.txt!");
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)501d);
                }
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)502d);
            }
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)503d);
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)504d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)505d);
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == savebtn)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)506d);
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(performinglevelaction != (Microsoft.SmallBasic.Library.Primitive)1d)) {
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)507d);
                // In Save, the flag is set before the save dialog opens, so no other level action
                // can start while the dialog is up. It is reset further down on every path,
                // including a cancelled dialog.
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)1d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)508d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)509d);
                filepath = LitDev.LDDialogs.SaveFile((Microsoft.SmallBasic.Library.Primitive)"Levelfiles|*.lev|All Files|*.*", (Microsoft.SmallBasic.Library.Primitive)"");
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)510d);
                // An empty filepath is treated as no file chosen. The whole block is skipped, and
                // only the flag reset and the hide call at the end run.
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(filepath != (Microsoft.SmallBasic.Library.Primitive)"")) {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)511d);
                    // Only the exact endings ".lev" and ".LEV" are accepted. A mixed-case ending
                    // such as ".Lev" is rejected, even though the filter lets the user pick it.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Text.EndsWith(filepath, (Microsoft.SmallBasic.Library.Primitive)".lev") == (Microsoft.SmallBasic.Library.Primitive)"False", Microsoft.SmallBasic.Library.Text.EndsWith(filepath, (Microsoft.SmallBasic.Library.Primitive)".LEV") == (Microsoft.SmallBasic.Library.Primitive)"False"))) {
                        // A rejected name only produces the message. The user has to click Save
                        // again to choose another name, because the dialog is not reopened here.
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)512d);
                        FC.FCDialogs.T_InformationDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)513d);
                        FC.FCDialogs.ShowMessageAsError((Microsoft.SmallBasic.Library.Primitive)"File is no Levelfile!");
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)514d);
                    }
                    else {
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)515d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)516d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)517d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)518d);
                        // The order matches Save and test. The screen is first copied into
                        // leveldata, then row 1 of every level is checked, and only a full pass
                        // lets the old file be deleted and rewritten.
                        saveleveldatatoarray();
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)519d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)520d);
                        notfirstrowusederror = (Microsoft.SmallBasic.Library.Primitive)0d;
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)521d);
                        i = (Microsoft.SmallBasic.Library.Primitive)1d;
                        while (true) {
                            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= levelcount)) {
                                break;
                            }
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)522d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)523d);
                            // Here the first-row check shows an error message, while the test and
                            // quick save paths show the same text as information. In all three
                            // paths the file is left unwritten.
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or(LitDev.LDText.Replace(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, i), (Microsoft.SmallBasic.Library.Primitive)1d), (Microsoft.SmallBasic.Library.Primitive)"?", (Microsoft.SmallBasic.Library.Primitive)"") == (Microsoft.SmallBasic.Library.Primitive)"", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, i), (Microsoft.SmallBasic.Library.Primitive)1d) == (Microsoft.SmallBasic.Library.Primitive)""))) {
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)524d);
                                notfirstrowusederror = (Microsoft.SmallBasic.Library.Primitive)1d;
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)525d);
                            }
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)526d);
                            i += (Microsoft.SmallBasic.Library.Primitive)1d;
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)527d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)528d);
                        // On failure, filepath already holds the chosen name but titlepath does
                        // not. Quick Save keeps pointing at the previous file, and the chosen file
                        // on disk is left untouched.
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(notfirstrowusederror == (Microsoft.SmallBasic.Library.Primitive)1d)) {
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)529d);
                            FC.FCDialogs.T_InformationDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)530d);
                            FC.FCDialogs.ShowMessageAsError((Microsoft.SmallBasic.Library.Primitive)"One or more levels do not have blocks in the first row / no blocks at all!");
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)531d);
                        }
                        else {
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)532d);
                            // The title shows the new path only when the save goes ahead, so a
                            // rejected save keeps the previous file name for Quick Save.
                            titlepath = filepath;
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)533d);
                            Microsoft.SmallBasic.Library.GraphicsWindow.Title = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor - " + titlepath;
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)534d);
                            // This uses the same delete-then-write-by-line scheme as the test
                            // save. The resulting file has gaps where empty rows were skipped.
                            Microsoft.SmallBasic.Library.File.DeleteFile(filepath);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)535d);
                            // The counter restarts at 0 for each save. The numbers passed to
                            // WriteLine therefore begin with the first row of level 1, whatever
                            // the chosen file held before it was deleted.
                            textfilelinenumber = (Microsoft.SmallBasic.Library.Primitive)0d;
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)536d);
                            saveleveldatatoarray();
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)537d);
                            showsaveloadprogressbar();
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)538d);
                            i = (Microsoft.SmallBasic.Library.Primitive)1d;
                            while (true) {
                                // The write loop is bounded by GetItemCount(levelnrlist), not by
                                // levelcount. With levelcount 3 and levelnrlist holding entries 1,
                                // 2 and 3, three levels are written. An extra entry left in the
                                // list would add a pass that reads an empty level and writes
                                // nothing for it.
                                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= Microsoft.SmallBasic.Library.Array.GetItemCount(levelnrlist))) {
                                    break;
                                }
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)539d);
                                // These are the same flag values as in the test save, so the
                                // refresh call sees a save in progress on every level pass.
                                load = (Microsoft.SmallBasic.Library.Primitive)0d;
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)540d);
                                save = (Microsoft.SmallBasic.Library.Primitive)1d;
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)541d);
                                refreshsaveloadprogressbar();
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)542d);
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)543d);
                                y = (Microsoft.SmallBasic.Library.Primitive)1d;
                                while (true) {
                                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(y <= playfieldheight)) {
                                        break;
                                    }
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)544d);
                                    textfilelinenumber += (Microsoft.SmallBasic.Library.Primitive)1d;
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)545d);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)546d);
                                    // Only the copy kept in gameleveldata loses its "?"
                                    // placeholders. leveldata keeps them for the editor, so the
                                    // editor's own data is unchanged by saving.
                                    gameleveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue(LitDev.LDText.Replace(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, i), y), (Microsoft.SmallBasic.Library.Primitive)"?", (Microsoft.SmallBasic.Library.Primitive)""), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(gameleveldata, i), y), gameleveldata, i);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)547d);
                                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(gameleveldata, i), y) != (Microsoft.SmallBasic.Library.Primitive)"")) {
                                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)548d);
                                        Microsoft.SmallBasic.Library.File.WriteLine(filepath, textfilelinenumber, (Microsoft.SmallBasic.Library.Primitive)"LevelData[" + i + (Microsoft.SmallBasic.Library.Primitive)"][" + y + (Microsoft.SmallBasic.Library.Primitive)"] = " + Microsoft.SmallBasic.Library.Text.GetCharacter((Microsoft.SmallBasic.Library.Primitive)34d) + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(gameleveldata, i), y) + Microsoft.SmallBasic.Library.Text.GetCharacter((Microsoft.SmallBasic.Library.Primitive)34d));
                                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)549d);
                                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)550d);
                                    }
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)551d);
                                    y += (Microsoft.SmallBasic.Library.Primitive)1d;
                                }
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)552d);
                                i += (Microsoft.SmallBasic.Library.Primitive)1d;
                            }
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)553d);
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)554d);
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)555d);
                }
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)556d);
                // This reset and the hide call sit outside the filepath test. A cancelled dialog,
                // a wrong extension, a first-row error and a finished save all end here, leaving
                // the flag at 0.
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)0d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)557d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)558d);
                hidesaveloadprogressbar();
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)559d);
            }
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)560d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)561d);
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == quicksavebtn)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)562d);
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(performinglevelaction != (Microsoft.SmallBasic.Library.Primitive)1d)) {
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)563d);
                // The flag is held across both titlepath checks and the write. It is cleared after
                // the second if, whichever of the outcomes occurred.
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)1d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)564d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)565d);
                // "Unnamed" is the title that the New button sets. It means no file has been saved
                // or loaded yet, so Quick Save has no path to use.
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(titlepath == (Microsoft.SmallBasic.Library.Primitive)"Unnamed")) {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)566d);
                    FC.FCDialogs.T_InformationDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)567d);
                    FC.FCDialogs.ShowMessageAsError((Microsoft.SmallBasic.Library.Primitive)"No file opened!");
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)568d);
                }
                // The two titlepath tests are independent ifs. "Unnamed" gets the error, and any
                // other non-empty path gets the save. An empty titlepath matches neither, so Quick
                // Save then does nothing and shows no message.
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)569d);
                // An empty titlepath is excluded as well, so Quick Save never writes to a blank
                // path.
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(titlepath != (Microsoft.SmallBasic.Library.Primitive)"", titlepath != (Microsoft.SmallBasic.Library.Primitive)"Unnamed"))) {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)570d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)571d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)572d);
                    saveleveldatatoarray();
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)573d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)574d);
                    // This is the same first-row check as in the other two save paths. It runs on
                    // leveldata that was refreshed from the screen just before.
                    notfirstrowusederror = (Microsoft.SmallBasic.Library.Primitive)0d;
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)575d);
                    i = (Microsoft.SmallBasic.Library.Primitive)1d;
                    while (true) {
                        if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= levelcount)) {
                            break;
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)576d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)577d);
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or(LitDev.LDText.Replace(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, i), (Microsoft.SmallBasic.Library.Primitive)1d), (Microsoft.SmallBasic.Library.Primitive)"?", (Microsoft.SmallBasic.Library.Primitive)"") == (Microsoft.SmallBasic.Library.Primitive)"", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, i), (Microsoft.SmallBasic.Library.Primitive)1d) == (Microsoft.SmallBasic.Library.Primitive)""))) {
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)578d);
                            notfirstrowusederror = (Microsoft.SmallBasic.Library.Primitive)1d;
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)579d);
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)580d);
                        i += (Microsoft.SmallBasic.Library.Primitive)1d;
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)581d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)582d);
                    // On failure, the same text as in the test save appears as information. The
                    // file named by titlepath is neither deleted nor changed.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(notfirstrowusederror == (Microsoft.SmallBasic.Library.Primitive)1d)) {
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)583d);
                        FC.FCDialogs.T_InformationDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)584d);
                        FC.FCDialogs.ShowMessageAsInformation((Microsoft.SmallBasic.Library.Primitive)"One or more levels do not have blocks in the first row / no blocks at all!");
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)585d);
                    }
                    else {
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)586d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)587d);
                        // Quick Save overwrites the last loaded or saved file without asking.
                        filepath = titlepath;
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)588d);
                        // The old file is deleted only after the check has passed. A failed check
                        // therefore leaves the last good save on disk.
                        Microsoft.SmallBasic.Library.File.DeleteFile(filepath);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)589d);
                        textfilelinenumber = (Microsoft.SmallBasic.Library.Primitive)0d;
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)590d);
                        saveleveldatatoarray();
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)591d);
                        showsaveloadprogressbar();
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)592d);
                        i = (Microsoft.SmallBasic.Library.Primitive)1d;
                        while (true) {
                            // As in the other save paths, the level loop is bounded by the number
                            // of entries in levelnrlist. That number matches levelcount because
                            // every level action rebuilds the list.
                            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= Microsoft.SmallBasic.Library.Array.GetItemCount(levelnrlist))) {
                                break;
                            }
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)593d);
                            // The load and save fields are set to describe a save before each
                            // refresh of the progress bar, the same as in the other two save
                            // paths.
                            load = (Microsoft.SmallBasic.Library.Primitive)0d;
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)594d);
                            save = (Microsoft.SmallBasic.Library.Primitive)1d;
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)595d);
                            refreshsaveloadprogressbar();
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)596d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)597d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)598d);
                            y = (Microsoft.SmallBasic.Library.Primitive)1d;
                            while (true) {
                                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(y <= playfieldheight)) {
                                    break;
                                }
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)599d);
                                textfilelinenumber += (Microsoft.SmallBasic.Library.Primitive)1d;
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)600d);
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)601d);
                                // Each row is written in the same form the other save paths use. A
                                // file written by Quick Save can therefore be read by Load in the
                                // same way as one written by Save.
                                gameleveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue(LitDev.LDText.Replace(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, i), y), (Microsoft.SmallBasic.Library.Primitive)"?", (Microsoft.SmallBasic.Library.Primitive)""), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(gameleveldata, i), y), gameleveldata, i);
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)602d);
                                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(gameleveldata, i), y) != (Microsoft.SmallBasic.Library.Primitive)"")) {
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)603d);
                                    Microsoft.SmallBasic.Library.File.WriteLine(filepath, textfilelinenumber, (Microsoft.SmallBasic.Library.Primitive)"LevelData[" + i + (Microsoft.SmallBasic.Library.Primitive)"][" + y + (Microsoft.SmallBasic.Library.Primitive)"] = " + Microsoft.SmallBasic.Library.Text.GetCharacter((Microsoft.SmallBasic.Library.Primitive)34d) + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(gameleveldata, i), y) + Microsoft.SmallBasic.Library.Text.GetCharacter((Microsoft.SmallBasic.Library.Primitive)34d));
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)604d);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)605d);
                                }
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)606d);
                                y += (Microsoft.SmallBasic.Library.Primitive)1d;
                            }
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)607d);
                            i += (Microsoft.SmallBasic.Library.Primitive)1d;
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)608d);
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)609d);
                }
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)610d);
                // Every Quick Save outcome, including "Unnamed" and an empty titlepath, clears the
                // flag here and hides the progress bar.
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)0d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)611d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)612d);
                hidesaveloadprogressbar();
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)613d);
            }
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)614d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)615d);
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == loadbtn)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)616d);
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(performinglevelaction != (Microsoft.SmallBasic.Library.Primitive)1d)) {
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)617d);
                // In Load, the flag is set before the open dialog appears. It is reset at the end
                // of the block after the progress bar is hidden, on every path through the block.
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)1d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)618d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)619d);
                filepath = LitDev.LDDialogs.OpenFile((Microsoft.SmallBasic.Library.Primitive)"Levelfiles|*.lev|All Files|*.*", (Microsoft.SmallBasic.Library.Primitive)"");
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)620d);
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(filepath != (Microsoft.SmallBasic.Library.Primitive)"")) {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)621d);
                    // Text.EndsWith returns the text "True" or "False", so each half of the test
                    // compares with "False". The file is refused only when it ends with neither
                    // ".lev" nor ".LEV".
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Text.EndsWith(filepath, (Microsoft.SmallBasic.Library.Primitive)".lev") == (Microsoft.SmallBasic.Library.Primitive)"False", Microsoft.SmallBasic.Library.Text.EndsWith(filepath, (Microsoft.SmallBasic.Library.Primitive)".LEV") == (Microsoft.SmallBasic.Library.Primitive)"False"))) {
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)622d);
                        FC.FCDialogs.T_InformationDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)623d);
                        FC.FCDialogs.ShowMessageAsError((Microsoft.SmallBasic.Library.Primitive)"File is no levelfile!");
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)624d);
                    }
                    else {
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)625d);
                        // GetSubText takes 12 characters starting at position 1, which is exactly
                        // the length of "LevelData[1]": nine letters, the opening bracket, the
                        // digit and the closing bracket. A first line such as LevelData[10][1] = …
                        // yields "LevelData[10" and is refused.
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)626d);
                        // A valid level file must start with "LevelData[1]". This rejects files
                        // from other formats, and files whose first level was left out because all
                        // of its rows were empty.
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Text.GetSubText(Microsoft.SmallBasic.Library.File.ReadLine(filepath, (Microsoft.SmallBasic.Library.Primitive)1d), (Microsoft.SmallBasic.Library.Primitive)1d, (Microsoft.SmallBasic.Library.Primitive)12d) != (Microsoft.SmallBasic.Library.Primitive)"LevelData[1]")) {
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)627d);
                            FC.FCDialogs.T_InformationDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)628d);
                            FC.FCDialogs.ShowMessageAsError((Microsoft.SmallBasic.Library.Primitive)"Invalid file!");
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)629d);
                        }
                        else {
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)630d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)631d);
                            // titlepath changes only after both file checks have passed. A refused
                            // file therefore keeps the previous name, both in the window title and
                            // for Quick Save.
                            titlepath = filepath;
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)632d);
                            Microsoft.SmallBasic.Library.GraphicsWindow.Title = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor - " + titlepath;
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)633d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)634d);
                            // The screen is cleared before the arrays are reset, so no blocks from
                            // the previous file stay visible.
                            deleteall();
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)635d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)636d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)637d);
                            // The old levels are cleared using the old levelcount, which is still
                            // in place at this point. Once levelcount is replaced further down,
                            // this loop could no longer reach old levels above the new count.
                            y = (Microsoft.SmallBasic.Library.Primitive)1d;
                            while (true) {
                                // This clears every row of each level up to the old levelcount.
                                // Here x stands for the level index and y for the row.
                                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(y <= playfieldheight)) {
                                    break;
                                }
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)638d);
                                x = (Microsoft.SmallBasic.Library.Primitive)1d;
                                while (true) {
                                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(x <= levelcount)) {
                                        break;
                                    }
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)639d);
                                    leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, x), y), leveldata, x);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)640d);
                                    x += (Microsoft.SmallBasic.Library.Primitive)1d;
                                }
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)641d);
                                y += (Microsoft.SmallBasic.Library.Primitive)1d;
                            }
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)642d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)643d);
                            // As in New, blanking the list removes its entries. After the refill
                            // further down, the list holds exactly as many entries as the file has
                            // levels.
                            i = (Microsoft.SmallBasic.Library.Primitive)1d;
                            while (true) {
                                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= levelcount)) {
                                    break;
                                }
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)644d);
                                // The old numbers are blanked up to the old levelcount before
                                // levelcount is replaced with the count read from the file.
                                levelnrlist = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"", levelnrlist, i);
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)645d);
                                i += (Microsoft.SmallBasic.Library.Primitive)1d;
                            }
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)646d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)647d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)648d);
                            // LDFile.Length is used as the index of the last line, so the last
                            // line holds the highest level number. For example, a last line of
                            // LevelData[4][12] = "…" gives maxlevel 4.
                            lastline = LitDev.LDFile.Length(filepath);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)649d);
                            // rowstring is reused. It first holds the file's last line here, and
                            // later the current line in the search loop and in the read loop.
                            rowstring = Microsoft.SmallBasic.Library.File.ReadLine(filepath, lastline);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)650d);
                            // The first Split cuts away everything up to "LevelData[", and the
                            // second Split keeps the text before the first "]". For
                            // LevelData[4][12] that text is "4".
                            maxlevel = LitDev.LDText.Split(rowstring, (Microsoft.SmallBasic.Library.Primitive)"LevelData[");
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)651d);
                            maxlevel = LitDev.LDText.Split(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(maxlevel, (Microsoft.SmallBasic.Library.Primitive)1d), (Microsoft.SmallBasic.Library.Primitive)"]");
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)652d);
                            // maxlevel ends up holding the level number as text, for example "4".
                            // Primitive comparisons such as i <= maxlevel treat that text as a
                            // number, so the loops that follow run from 1 to 4.
                            maxlevel = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(maxlevel, (Microsoft.SmallBasic.Library.Primitive)1d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)653d);
                            // levelcount takes the file's highest level number. A file whose
                            // levels are numbered 1 to 4 gives four levels even if the editor held
                            // more before, and the list built next matches that count.
                            levelcount = maxlevel;
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)654d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)655d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)656d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)657d);
                            // The old entries were removed by the blanking loop, so after this
                            // refill levelnrlist holds exactly maxlevel entries. That entry count
                            // is the bound every save loop uses.
                            i = (Microsoft.SmallBasic.Library.Primitive)1d;
                            while (true) {
                                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= maxlevel)) {
                                    break;
                                }
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)658d);
                                levelnrlist = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(i, levelnrlist, i);
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)659d);
                                i += (Microsoft.SmallBasic.Library.Primitive)1d;
                            }
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)660d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)661d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)662d);
                            LitDev.LDControls.ComboBoxContent(levelnrbox, levelnrlist);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)663d);
                            LitDev.LDControls.ComboBoxSelect(levelnrbox, (Microsoft.SmallBasic.Library.Primitive)1d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)664d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)665d);
                            // The progress bar is shown only after the file has passed its checks
                            // and the level list has been rebuilt. A refused file therefore never
                            // shows it, although the hide call at the end still runs.
                            showsaveloadprogressbar();
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)666d);
                            levelnr = (Microsoft.SmallBasic.Library.Primitive)1d;
                            while (true) {
                                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(levelnr <= maxlevel)) {
                                    break;
                                }
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)667d);
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)668d);
                                // All search state is reset for each level. A firstrowfound or
                                // allrowsfound value left from the previous level could otherwise
                                // stop firstrow from being recorded, or end the scan before it
                                // starts.
                                currentrow = (Microsoft.SmallBasic.Library.Primitive)0d;
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)669d);
                                rowsfound = (Microsoft.SmallBasic.Library.Primitive)0d;
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)670d);
                                firstrowfound = (Microsoft.SmallBasic.Library.Primitive)0d;
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)671d);
                                secondrowfound = (Microsoft.SmallBasic.Library.Primitive)0d;
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)672d);
                                allrowsfound = (Microsoft.SmallBasic.Library.Primitive)0d;
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)673d);
                                firstrow = (Microsoft.SmallBasic.Library.Primitive)0d;
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)674d);
                                secondrow = (Microsoft.SmallBasic.Library.Primitive)0d;
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)675d);
                                // This searches the file from line 1 for the block of lines that
                                // belong to levelnr. The search ends at the first line of the next
                                // level. It also ends at a line without a level number, because
                                // ReadLine past the end of the file gives "", which yields an
                                // empty levelnrtest.
                                while (true) {
                                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(allrowsfound == (Microsoft.SmallBasic.Library.Primitive)0d)) {
                                        break;
                                    }
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)676d);
                                    currentrow += (Microsoft.SmallBasic.Library.Primitive)1d;
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)677d);
                                    rowstring = Microsoft.SmallBasic.Library.File.ReadLine(filepath, currentrow);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)678d);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)679d);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)680d);
                                    levelnrtest = LitDev.LDText.Split(rowstring, (Microsoft.SmallBasic.Library.Primitive)"LevelData[");
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)681d);
                                    levelnrtest = LitDev.LDText.Split(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(levelnrtest, (Microsoft.SmallBasic.Library.Primitive)1d), (Microsoft.SmallBasic.Library.Primitive)"]");
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)682d);
                                    levelnrtest = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(levelnrtest, (Microsoft.SmallBasic.Library.Primitive)1d);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)683d);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)684d);
                                    // The first line whose number equals levelnr becomes firstrow.
                                    // Later matches only extend the block.
                                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(levelnr == levelnrtest)) {
                                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)685d);
                                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(firstrowfound != (Microsoft.SmallBasic.Library.Primitive)1d)) {
                                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)686d);
                                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)687d);
                                            firstrow = currentrow;
                                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)688d);
                                            firstrowfound = (Microsoft.SmallBasic.Library.Primitive)1d;
                                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)689d);
                                        }
                                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)690d);
                                    }
                                    else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or(levelnr + (Microsoft.SmallBasic.Library.Primitive)1d == levelnrtest, levelnrtest == (Microsoft.SmallBasic.Library.Primitive)""))) {
                                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)691d);
                                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(secondrowfound != (Microsoft.SmallBasic.Library.Primitive)1d)) {
                                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)692d);
                                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)693d);
                                            // lastrow is the line just before the first line of
                                            // the following level, or the line before the end of
                                            // the file.
                                            lastrow = currentrow - (Microsoft.SmallBasic.Library.Primitive)1d;
                                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)694d);
                                            secondrowfound = (Microsoft.SmallBasic.Library.Primitive)1d;
                                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)695d);
                                            allrowsfound = (Microsoft.SmallBasic.Library.Primitive)1d;
                                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)696d);
                                        }
                                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)697d);
                                    }
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)698d);
                                }
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)699d);
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)700d);
                                // levelrows is computed here but not read in this handler.
                                levelrows = lastrow + (Microsoft.SmallBasic.Library.Primitive)1d - firstrow;
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)701d);
                                leveldatarow = (Microsoft.SmallBasic.Library.Primitive)0d;
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)702d);
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)703d);
                                // The read loop covers firstrow through lastrow. Every line in
                                // that range carries levelnr, because the block ends at the first
                                // line of the following level or at the end of the file.
                                i = firstrow;
                                while (true) {
                                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= lastrow)) {
                                        break;
                                    }
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)704d);
                                    // The flags are set the opposite way to the save loops, so
                                    // each refresh during a load sees load at 1 and save at 0.
                                    load = (Microsoft.SmallBasic.Library.Primitive)1d;
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)705d);
                                    save = (Microsoft.SmallBasic.Library.Primitive)0d;
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)706d);
                                    refreshsaveloadprogressbar();
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)707d);
                                    rowstring = Microsoft.SmallBasic.Library.File.ReadLine(filepath, i);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)708d);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)709d);
                                    // The row number is read from the line itself, like the level
                                    // number above, so rows skipped as empty when saving stay
                                    // empty: a level saved with rows 1, 2 and 5 loads as rows 1, 2 and 5.
                                    leveldatarow = LitDev.LDText.Split(rowstring, (Microsoft.SmallBasic.Library.Primitive)"][");
                                    // For a line LevelData[2][12] = "R", splitting at "][" gives
                                    // LevelData[2 as piece 1 and 12] = "R" as piece 2. Splitting
                                    // piece 2 at "]" leaves 12 as its first piece, and that
                                    // becomes leveldatarow.
                                    leveldatarow = LitDev.LDText.Split(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldatarow, (Microsoft.SmallBasic.Library.Primitive)2d), (Microsoft.SmallBasic.Library.Primitive)"]");
                                    leveldatarow = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldatarow, (Microsoft.SmallBasic.Library.Primitive)1d);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)710d);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)711d);
                                    // The prefix "LevelData[n][row] = " is removed from the line.
                                    leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue(LitDev.LDText.Replace(rowstring, (Microsoft.SmallBasic.Library.Primitive)"LevelData[" + levelnr + (Microsoft.SmallBasic.Library.Primitive)"][" + leveldatarow + (Microsoft.SmallBasic.Library.Primitive)"] = ", (Microsoft.SmallBasic.Library.Primitive)""), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr), leveldatarow), leveldata, levelnr);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)712d);
                                    // This removes the double quotes that were written around the
                                    // row when it was saved.
                                    leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue(LitDev.LDText.Replace(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr), leveldatarow), Microsoft.SmallBasic.Library.Text.GetCharacter((Microsoft.SmallBasic.Library.Primitive)34d), (Microsoft.SmallBasic.Library.Primitive)""), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr), leveldatarow), leveldata, levelnr);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)713d);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)714d);
                                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)715d);
                                    i += (Microsoft.SmallBasic.Library.Primitive)1d;
                                }
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)716d);
                                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)717d);
                                levelnr += (Microsoft.SmallBasic.Library.Primitive)1d;
                            }
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)718d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)719d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)720d);
                            // levelnr is set back to 1 once every level has been read.
                            // currentlevel then points at the first level.
                            levelnr = (Microsoft.SmallBasic.Library.Primitive)1d;
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)721d);
                            // currentlevel now matches the combo box selection of 1 made earlier.
                            // loadleveldatafromarray runs with level 1 as the current level,
                            // drawing on a screen that was cleared at the start of the load.
                            currentlevel = (Microsoft.SmallBasic.Library.Primitive)1d;
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)722d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)723d);
                            loadleveldatafromarray();
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)724d);
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)725d);
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)726d);
                }
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)727d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)728d);
                // The hide call runs on every path through Load, including a cancelled dialog and
                // a refused file, and the flag is cleared right after it.
                hidesaveloadprogressbar();
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)729d);
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)0d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)730d);
            }
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)731d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)732d);
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == insertlevelbtn)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)733d);
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(performinglevelaction != (Microsoft.SmallBasic.Library.Primitive)1d)) {
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)734d);
                // Insert holds the flag for the whole sequence of store, clear, grow, select and
                // redraw, so no other level action can interleave with it.
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)1d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)735d);
                // The current level is stored before the screen is cleared. Without this, edits
                // made on the visible level would be lost.
                saveleveldatatoarray();
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)736d);
                // The screen is cleared only after its cells have been stored. Delete, Move up and
                // Move down keep the same store-then-clear order.
                deleteall();
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)737d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)738d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)739d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)740d);
                // The new level is added at the end. Its leveldata rows are never written, so it
                // loads as empty.
                levelcount += (Microsoft.SmallBasic.Library.Primitive)1d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)741d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)742d);
                // Here levelnrlist is filled up to the new count without being blanked first.
                // Because the count only grows in this action, existing entries get the same
                // numbers again and one entry is added. With levelcount 3 before the click,
                // entries 1 to 4 hold 1 to 4 afterwards.
                i = (Microsoft.SmallBasic.Library.Primitive)1d;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= levelcount)) {
                        break;
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)743d);
                    levelnrlist = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(i, levelnrlist, i);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)744d);
                    i += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)745d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)746d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)747d);
                i = (Microsoft.SmallBasic.Library.Primitive)1d;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= levelcount)) {
                        break;
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)748d);
                    levelnrlist = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(i, levelnrlist, i);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)749d);
                    i += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)750d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)751d);
                // The combo box gets the list with the new entry before the new last level is
                // selected, so the selection can reach the number just added.
                LitDev.LDControls.ComboBoxContent(levelnrbox, levelnrlist);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)752d);
                // The new last level is selected and shown.
                LitDev.LDControls.ComboBoxSelect(levelnrbox, levelcount);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)753d);
                // currentlevel follows the selection to the new last level before
                // loadleveldatafromarray draws that empty level.
                currentlevel = levelcount;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)754d);
                loadleveldatafromarray();
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)755d);
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)0d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)756d);
            }
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)757d);
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)758d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)759d);
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == deleteselectedlevelbtn)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)760d);
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(performinglevelaction != (Microsoft.SmallBasic.Library.Primitive)1d)) {
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)761d);
                // Delete holds the flag for its whole run, including the refusal when only one
                // level is left.
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)1d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)762d);
                // At least one level must always remain, so the last one cannot be deleted.
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(levelcount == (Microsoft.SmallBasic.Library.Primitive)1d)) {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)763d);
                    FC.FCDialogs.T_InformationDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)764d);
                    FC.FCDialogs.ShowMessageAsInformation((Microsoft.SmallBasic.Library.Primitive)"Not every level can be deleted. To delete this level use 'Delete All Blocks'!");
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)765d);
                }
                else {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)766d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)767d);
                    // levelnr is the selected level. Its rows are blanked and then overwritten by
                    // the level after it in the shift loop below.
                    levelnr = LitDev.LDControls.ComboBoxGetSelected(levelnrbox);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)768d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)769d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)770d);
                    // The visible cells are stored into leveldata before any slot is blanked or
                    // shifted. Edits on the screen therefore take part in the shift below, just as
                    // the other rows do.
                    saveleveldatatoarray();
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)771d);
                    // The selected level's rows are blanked first. When the selected level is the
                    // last one, nothing is copied into it afterwards, and this blanking alone
                    // leaves it empty.
                    i = (Microsoft.SmallBasic.Library.Primitive)1d;
                    while (true) {
                        if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= playfieldheight)) {
                            break;
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)772d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)773d);
                        leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr), i), leveldata, levelnr);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)774d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)775d);
                        i += (Microsoft.SmallBasic.Library.Primitive)1d;
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)776d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)777d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)778d);
                    // The list entries are removed up to the old count, before levelcount is
                    // lowered, so the number of the old last level does not remain in the list.
                    i = (Microsoft.SmallBasic.Library.Primitive)1d;
                    while (true) {
                        if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= levelcount)) {
                            break;
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)779d);
                        levelnrlist = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"", levelnrlist, i);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)780d);
                        i += (Microsoft.SmallBasic.Library.Primitive)1d;
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)781d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)782d);
                    // levelcount is lowered before the list is rebuilt, so the combo box drops its
                    // last number. The shift loop below adds 1 back to reach the old last level.
                    levelcount -= (Microsoft.SmallBasic.Library.Primitive)1d;
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)783d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)784d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)785d);
                    // The list is refilled up to the lowered count. Deleting one level of 4 leaves
                    // entries 1 to 3, and the combo box shows those three.
                    i = (Microsoft.SmallBasic.Library.Primitive)1d;
                    while (true) {
                        if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= levelcount)) {
                            break;
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)786d);
                        levelnrlist = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(i, levelnrlist, i);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)787d);
                        i += (Microsoft.SmallBasic.Library.Primitive)1d;
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)788d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)789d);
                    LitDev.LDControls.ComboBoxContent(levelnrbox, levelnrlist);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)790d);
                    // A selected value below 1 is raised to 1. The levelnr - 1 used just below
                    // then never falls under 0, and the shift still starts from slot 2.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(levelnr < (Microsoft.SmallBasic.Library.Primitive)1d)) {
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)791d);
                        levelnr = (Microsoft.SmallBasic.Library.Primitive)1d;
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)792d);
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)793d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)794d);
                    // The level before the deleted one is selected. When level 1 is deleted, this
                    // index is 0, and currentlevel falls back to 1 further down, where it is selected.
                    LitDev.LDControls.ComboBoxSelect(levelnrbox, levelnr - (Microsoft.SmallBasic.Library.Primitive)1d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)795d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)796d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)797d);
                    // currentlevel becomes the level before the deleted one. Deleting level 3
                    // gives 2, and deleting level 1 gives 0, which is corrected to 1 further down.
                    currentlevel = levelnr - (Microsoft.SmallBasic.Library.Primitive)1d;
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)798d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)799d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)800d);
                    // levelnr now points at the first level after the deleted one, where the shift
                    // starts. Deleting the last level, for example level 4 of 4, gives levelnr 5
                    // against a bound of levelcount + 1 = 4, so the shift loop does not run at
                    // all.
                    levelnr += (Microsoft.SmallBasic.Library.Primitive)1d;
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)801d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)802d);
                    // This shifts every level from levelnr+1 up to the old last level one place
                    // down. For example, deleting level 2 of 4 copies 3 into 2 and 4 into 3, and
                    // then clears the old slot 4.
                    j = levelnr;
                    while (true) {
                        if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(j <= levelcount + (Microsoft.SmallBasic.Library.Primitive)1d)) {
                            break;
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)803d);
                        // Each row of slot j - 1 is first cleared and then given the matching row
                        // of slot j. A row that is empty in the source therefore ends empty in the
                        // target as well.
                        i = (Microsoft.SmallBasic.Library.Primitive)1d;
                        while (true) {
                            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= playfieldheight)) {
                                break;
                            }
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)804d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)805d);
                            leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, j - (Microsoft.SmallBasic.Library.Primitive)1d), i), leveldata, j - (Microsoft.SmallBasic.Library.Primitive)1d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)806d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)807d);
                            leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, j), i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, j - (Microsoft.SmallBasic.Library.Primitive)1d), i), leveldata, j - (Microsoft.SmallBasic.Library.Primitive)1d);
                            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)808d);
                            i += (Microsoft.SmallBasic.Library.Primitive)1d;
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)809d);
                        j += (Microsoft.SmallBasic.Library.Primitive)1d;
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)810d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)811d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)812d);
                    i = (Microsoft.SmallBasic.Library.Primitive)1d;
                    while (true) {
                        if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= playfieldheight)) {
                            break;
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)813d);
                        // After the shift, the old last slot still holds a copy of its rows and
                        // must be cleared.
                        leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelcount + (Microsoft.SmallBasic.Library.Primitive)1d), i), leveldata, levelcount + (Microsoft.SmallBasic.Library.Primitive)1d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)814d);
                        i += (Microsoft.SmallBasic.Library.Primitive)1d;
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)815d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)816d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)817d);
                    // This handles the case where level 1 was deleted and currentlevel was
                    // computed as 0.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(currentlevel == (Microsoft.SmallBasic.Library.Primitive)0d)) {
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)818d);
                        currentlevel = (Microsoft.SmallBasic.Library.Primitive)1d;
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)819d);
                    }
                    // The combo box selection, first set to levelnr - 1, is replaced here by
                    // currentlevel. The two differ only when level 1 was deleted, where index 0
                    // becomes 1.
                    LitDev.LDControls.ComboBoxSelect(levelnrbox, currentlevel);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)820d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)821d);
                    // The screen is cleared before the level now in this place is drawn, so that
                    // no blocks of the deleted level remain.
                    deleteall();
                    loadleveldatafromarray();
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)822d);
                }
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)823d);
                // The flag is cleared after both outcomes: the single-level refusal and a
                // completed delete.
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)0d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)824d);
            }
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)825d);
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)826d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)827d);
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == moveuplevelbtn)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)828d);
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(performinglevelaction != (Microsoft.SmallBasic.Library.Primitive)1d)) {
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)829d);
                // Move up holds the flag for the whole swap and redraw.
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)1d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)830d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)831d);
                // The cells on screen are stored first, so strokes made just before the move go with it.
                saveleveldatatoarray();
                // The selected level is read after the screen has been stored. The swap then works
                // on leveldata as it stood at the moment of the click.
                levelnr = LitDev.LDControls.ComboBoxGetSelected(levelnrbox);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)832d);
                // Level 1 has no level above it. For other levels the rows are swapped with
                // levelnr-1, using saveleveldata as temporary storage.
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(levelnr == (Microsoft.SmallBasic.Library.Primitive)1d)) {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)833d);
                    FC.FCDialogs.T_InformationDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)834d);
                    FC.FCDialogs.ShowMessageAsError((Microsoft.SmallBasic.Library.Primitive)"Level can't be moved higher!");
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)835d);
                }
                else {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)836d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)837d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)838d);
                    // Worked example for levelnr 3: this loop copies each row of level 2 into
                    // saveleveldata[2] and blanks level 2. The next loop copies level 3 into slot
                    // 2, blanks slot 3 and refills it from saveleveldata[2], so levels 2 and 3
                    // have traded places.
                    i = (Microsoft.SmallBasic.Library.Primitive)1d;
                    while (true) {
                        if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= playfieldheight)) {
                            break;
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)839d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)840d);
                        // Rows of the level above are copied out before they are overwritten.
                        // Without this step both slots would end up holding the same level.
                        saveleveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr - (Microsoft.SmallBasic.Library.Primitive)1d), i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(saveleveldata, levelnr - (Microsoft.SmallBasic.Library.Primitive)1d), i), saveleveldata, levelnr - (Microsoft.SmallBasic.Library.Primitive)1d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)841d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)842d);
                        leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr - (Microsoft.SmallBasic.Library.Primitive)1d), i), leveldata, levelnr - (Microsoft.SmallBasic.Library.Primitive)1d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)843d);
                        i += (Microsoft.SmallBasic.Library.Primitive)1d;
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)844d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)845d);
                    // Slot levelnr is blanked before it receives the saved rows. A row that was
                    // empty in the upper level is also empty in its new place.
                    i = (Microsoft.SmallBasic.Library.Primitive)1d;
                    while (true) {
                        if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= playfieldheight)) {
                            break;
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)846d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)847d);
                        leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr), i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr - (Microsoft.SmallBasic.Library.Primitive)1d), i), leveldata, levelnr - (Microsoft.SmallBasic.Library.Primitive)1d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)848d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)849d);
                        leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr), i), leveldata, levelnr);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)850d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)851d);
                        leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(saveleveldata, levelnr - (Microsoft.SmallBasic.Library.Primitive)1d), i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr), i), leveldata, levelnr);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)852d);
                        i += (Microsoft.SmallBasic.Library.Primitive)1d;
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)853d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)854d);
                    // This assumes currentlevel equals the selected level. The selection then
                    // follows the moved level to its new place.
                    currentlevel -= (Microsoft.SmallBasic.Library.Primitive)1d;
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)855d);
                    // The combo box is moved to the level's new number before the redraw, so the
                    // selection and the drawn level agree.
                    LitDev.LDControls.ComboBoxSelect(levelnrbox, currentlevel);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)856d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)857d);
                    // The screen is cleared before the swapped level is drawn, so that no old
                    // blocks remain.
                    deleteall();
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)858d);
                    loadleveldatafromarray();
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)859d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)860d);
                }
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)861d);
                // The flag is cleared after both outcomes: the refusal for level 1 and a completed
                // move.
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)0d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)862d);
            }
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)863d);
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)864d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)865d);
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == movedownlevelbtn)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)866d);
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(performinglevelaction != (Microsoft.SmallBasic.Library.Primitive)1d)) {
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)867d);
                // Move down holds the flag for the whole swap and redraw, the same as Move up.
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)1d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)868d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)869d);
                saveleveldatatoarray();
                // levelnr is read after the screen has been stored, exactly as in Move up. Here
                // the swap partner is the slot below rather than the slot above.
                levelnr = LitDev.LDControls.ComboBoxGetSelected(levelnrbox);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)870d);
                // The last level has no level below it. The swap uses levelnr+1 as the partner
                // slot.
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(levelnr == levelcount)) {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)871d);
                    FC.FCDialogs.T_InformationDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)872d);
                    FC.FCDialogs.ShowMessageAsError((Microsoft.SmallBasic.Library.Primitive)"Level can't be moved lower!");
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)873d);
                }
                else {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)874d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)875d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)876d);
                    // Worked example for levelnr 2: this loop copies level 3 into saveleveldata[3]
                    // and blanks level 3. The next loop copies level 2 into slot 3, blanks slot 2
                    // and refills it from saveleveldata[3].
                    i = (Microsoft.SmallBasic.Library.Primitive)1d;
                    while (true) {
                        if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= playfieldheight)) {
                            break;
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)877d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)878d);
                        // The level below is copied out before it is overwritten with the selected
                        // level.
                        saveleveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr + (Microsoft.SmallBasic.Library.Primitive)1d), i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(saveleveldata, levelnr + (Microsoft.SmallBasic.Library.Primitive)1d), i), saveleveldata, levelnr + (Microsoft.SmallBasic.Library.Primitive)1d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)879d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)880d);
                        leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr + (Microsoft.SmallBasic.Library.Primitive)1d), i), leveldata, levelnr + (Microsoft.SmallBasic.Library.Primitive)1d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)881d);
                        i += (Microsoft.SmallBasic.Library.Primitive)1d;
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)882d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)883d);
                    // Slot levelnr is blanked before it is refilled from saveleveldata, so rows
                    // that were empty in the lower level stay empty after the swap.
                    i = (Microsoft.SmallBasic.Library.Primitive)1d;
                    while (true) {
                        if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= playfieldheight)) {
                            break;
                        }
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)884d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)885d);
                        leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr), i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr + (Microsoft.SmallBasic.Library.Primitive)1d), i), leveldata, levelnr + (Microsoft.SmallBasic.Library.Primitive)1d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)886d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)887d);
                        leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr), i), leveldata, levelnr);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)888d);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)889d);
                        leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(saveleveldata, levelnr + (Microsoft.SmallBasic.Library.Primitive)1d), i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr), i), leveldata, levelnr);
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)890d);
                        i += (Microsoft.SmallBasic.Library.Primitive)1d;
                    }
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)891d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)892d);
                    // currentlevel rises by one to follow the moved level to its new number. As in
                    // Move up, the new value is counted from currentlevel, not from levelnr.
                    currentlevel += (Microsoft.SmallBasic.Library.Primitive)1d;
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)893d);
                    LitDev.LDControls.ComboBoxSelect(levelnrbox, currentlevel);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)894d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)895d);
                    // The screen is cleared and then the level now at currentlevel is drawn, which
                    // is the moved level in its new slot.
                    deleteall();
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)896d);
                    loadleveldatafromarray();
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)897d);
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)898d);
                }
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)899d);
                // The flag is cleared after both the refusal for the last level and a completed
                // move.
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)0d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)900d);
            }
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)901d);
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)902d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)903d);
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == deleteallbtn)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)904d);
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(performinglevelaction != (Microsoft.SmallBasic.Library.Primitive)1d)) {
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)905d);
                // This block itself writes to no level array. It only runs deleteall under the
                // busy flag, so it cannot overlap a save, load or level move.
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)1d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)906d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)907d);
                deleteall();
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)908d);
                performinglevelaction = (Microsoft.SmallBasic.Library.Primitive)0d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)909d);
            }
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)910d);
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)911d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)912d);
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == helpbtn)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)913d);
            // LDWindows.CurrentID chooses which window the GraphicsWindow calls act on. 3 is the
            // help window, and 1 is the editor window. CurrentID must be set back to 1 afterwards,
            // or later drawing would go to the wrong window.
            LitDev.LDWindows.CurrentID = (Microsoft.SmallBasic.Library.Primitive)3d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)914d);
            // Show acts on window 3 only because CurrentID was switched first. The switch back to
            // 1 comes straight after, before anything else can draw.
            Microsoft.SmallBasic.Library.GraphicsWindow.Show();
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)915d);
            LitDev.LDWindows.CurrentID = (Microsoft.SmallBasic.Library.Primitive)1d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)916d);
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)917d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)918d);
        // The button that closes help is checked here like the editor's own buttons. Its click
        // hides window 3 with the same switch-and-restore steps.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == hidehelp)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)919d);
            LitDev.LDWindows.CurrentID = (Microsoft.SmallBasic.Library.Primitive)3d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)920d);
            Microsoft.SmallBasic.Library.GraphicsWindow.Hide();
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)921d);
            LitDev.LDWindows.CurrentID = (Microsoft.SmallBasic.Library.Primitive)1d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)922d);
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)923d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)924d);
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == aboutbtn)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)925d);
            // 2 is the about window. It is shown and hidden using the same switch-and-restore
            // pattern as the help window.
            LitDev.LDWindows.CurrentID = (Microsoft.SmallBasic.Library.Primitive)2d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)926d);
            // Show acts on window 2 because CurrentID points at it for this single call.
            Microsoft.SmallBasic.Library.GraphicsWindow.Show();
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)927d);
            LitDev.LDWindows.CurrentID = (Microsoft.SmallBasic.Library.Primitive)1d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)928d);
        }
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)929d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)930d);
        // The button that closes the about window hides window 2. CurrentID is then set back to 1
        // so that later drawing goes to the editor again.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastClickedButton == closeabout)) {
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)931d);
            LitDev.LDWindows.CurrentID = (Microsoft.SmallBasic.Library.Primitive)2d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)932d);
            Microsoft.SmallBasic.Library.GraphicsWindow.Hide();
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)933d);
            LitDev.LDWindows.CurrentID = (Microsoft.SmallBasic.Library.Primitive)1d;
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)934d);
        }
        // Every block falls through to this point. After any level action this handler ran,
        // performinglevelaction is back at 0 when the method returns.
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)935d);
    }
}
