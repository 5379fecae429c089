internal sealed partial class _SmallBasicProgram
{
    /// <summary>
    /// Handles a change of level in the level combo box. The flag performinglevelaction is set to 1
    /// while the switch runs, so any call that arrives before it drops back to 0 skips the whole
    /// body. The order of steps matters. The grid is saved before currentlevel changes, because
    /// saveleveldatatoarray keys its rows by currentlevel. With that order, edits go to the level
    /// being left and not to the one being opened.
    /// </summary>
    internal static void cmbboxchange()
    {
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)938d));
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((performinglevelaction != ((Microsoft.SmallBasic.Library.Primitive)1d)))) {
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)939d));
            performinglevelaction = ((Microsoft.SmallBasic.Library.Primitive)1d);
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)940d));
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)941d));
            // Saves the grid under the old currentlevel. Doing this after the combo box read would
            // write the old level's cells over the new level's stored rows.
            saveleveldatatoarray();
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)942d));
            // Paints every cell white. Without this, any cell that the load step does not
            // recognise would keep its colour from the previous level.
            deleteall();
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)943d));
            // Only from here on do currentlevel and the load below refer to the newly selected
            // level.
            currentlevel = LitDev.LDControls.ComboBoxGetSelected(levelnrbox);
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)944d));
            // The guard is cleared before the load, so loadleveldatafromarray runs with
            // performinglevelaction at 0.
            performinglevelaction = ((Microsoft.SmallBasic.Library.Primitive)0d);
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)945d));
            loadleveldatafromarray();
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)946d));
        } 
        
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)947d));
    }
    
    /// <summary>
    /// Turns the grid of shapes for currentlevel into one text row per y and stores it in
    /// leveldata[levelnr][y]. Each cell's background colour becomes a single character: #6495ED
    /// (CornflowerBlue) gives O, #3E3E3E gives X, #FFA500 (Orange) gives S, #D3D3D3 (LightGray)
    /// gives a space, and #FFFFFF (White) gives ?. This writes to the shared globals levelnr, x, y,
    /// rowstring and blockcolor. Callers such as shapeclicked must not expect their own x or y to
    /// survive the call.
    /// </summary>
    internal static void saveleveldatatoarray()
    {
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)950d));
        // levelnr is a copy of currentlevel taken at entry. All rows written by this call go under
        // that one level key.
        levelnr = currentlevel;
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)951d));
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)952d));
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)953d));
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)954d));
        // rowstring starts empty. It is only reset again after a row has been stored, so each row
        // starts from an empty string.
        rowstring = ((Microsoft.SmallBasic.Library.Primitive)"");
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)955d));
        y = ((Microsoft.SmallBasic.Library.Primitive)1d);
        // Rows run from 1 to playfieldheight, and within each row the columns run from 1 to
        // playfieldwidth. The shape array is indexed shape[x][y], column first.
        for (; Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((y <= playfieldheight)); y = (y + ((Microsoft.SmallBasic.Library.Primitive)1d))) {
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)956d));
            x = ((Microsoft.SmallBasic.Library.Primitive)1d);
            for (; Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((x <= playfieldwidth)); x = (x + ((Microsoft.SmallBasic.Library.Primitive)1d))) {
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)957d));
                // Reads the colour of the cell's shape. The comparisons below match it against
                // five exact hex strings.
                blockcolor = FC.FCControls.GetBackground(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(shape, x), y));
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)958d));
                // A colour that matches none of the five codes appends nothing. The row string
                // then gets shorter, and every later character in that row moves one column to the
                // left. For example, with a width of 3, the colours CornflowerBlue, an unlisted
                // colour and LightGray give "O " rather than three characters.
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((blockcolor == ((Microsoft.SmallBasic.Library.Primitive)"#6495ED")))) {
                    SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)959d));
                    rowstring = (rowstring + ((Microsoft.SmallBasic.Library.Primitive)"O"));
                    SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)960d));
                }
                else {
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((blockcolor == ((Microsoft.SmallBasic.Library.Primitive)"#3E3E3E")))) {
                        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)961d));
                        rowstring = (rowstring + ((Microsoft.SmallBasic.Library.Primitive)"X"));
                        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)962d));
                    }
                    else {
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((blockcolor == ((Microsoft.SmallBasic.Library.Primitive)"#FFA500")))) {
                            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)963d));
                            rowstring = (rowstring + ((Microsoft.SmallBasic.Library.Primitive)"S"));
                            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)964d));
                        }
                        else {
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((blockcolor == ((Microsoft.SmallBasic.Library.Primitive)"#D3D3D3")))) {
                                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)965d));
                                rowstring = (rowstring + ((Microsoft.SmallBasic.Library.Primitive)" "));
                                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)966d));
                            }
                            else {
                                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((blockcolor == ((Microsoft.SmallBasic.Library.Primitive)"#FFFFFF")))) {
                                    SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)967d));
                                    rowstring = (rowstring + ((Microsoft.SmallBasic.Library.Primitive)"?"));
                                    SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)968d));
                                } 
                            } 
                        } 
                    } 
                } 
                
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)969d));
            }
            
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)970d));
            // A row is stored only if at least one cell matched a known colour. If the row is
            // empty, nothing is written, and leveldata[levelnr][y] keeps whatever it held before
            // this call.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((rowstring != ((Microsoft.SmallBasic.Library.Primitive)"")))) {
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)971d));
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)972d));
                // Reads the row array of level levelnr, sets index y in it to rowstring, then puts
                // that updated row array back into leveldata at levelnr. The result of each
                // SetArrayValue is assigned back, so the new row only takes effect through these
                // assignments. For example, with levelnr 2 and y 5, leveldata[2][5] becomes the
                // row text, such as "XXO S".
                leveldata = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue(rowstring, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr), y), leveldata, levelnr);
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)973d));
                rowstring = ((Microsoft.SmallBasic.Library.Primitive)"");
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)974d));
            } 
            
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)975d));
        }
        
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)976d));
    }
    
    /// <summary>
    /// Paints the grid from the stored text rows of currentlevel. It does the reverse of
    /// saveleveldatatoarray: O gives #6495ED, X gives #3E3E3E, S gives #FFA500, a space gives
    /// #D3D3D3 and ? gives #FFFFFF. Cells whose character is none of these five are not painted.
    /// cmbboxchange calls deleteall first, so such cells stay white.
    /// </summary>
    internal static void loadleveldatafromarray()
    {
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)979d));
        // Like the save routine, this pins the level key to currentlevel at entry. It also
        // overwrites the shared globals levelnr, x, y and rowstring.
        levelnr = currentlevel;
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)980d));
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)981d));
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)982d));
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)983d));
        y = ((Microsoft.SmallBasic.Library.Primitive)1d);
        for (; Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((y <= playfieldheight)); y = (y + ((Microsoft.SmallBasic.Library.Primitive)1d))) {
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)984d));
            rowstring = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr), y);
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)985d));
            x = ((Microsoft.SmallBasic.Library.Primitive)1d);
            for (; Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((x <= playfieldwidth)); x = (x + ((Microsoft.SmallBasic.Library.Primitive)1d))) {
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)986d));
                // Takes one character of the stored row, at 1-based position x, as Text.GetSubText
                // counts. For example, with the row "OX S", x = 3 gives a space and x = 4 gives S.
                block = Microsoft.SmallBasic.Library.Text.GetSubText(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, levelnr), y), x, ((Microsoft.SmallBasic.Library.Primitive)1d));
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)987d));
                // The colour applied here is chosen by exact match on the character. The hex codes
                // are the same ones the save routine compares against, so a save followed by a
                // load gives back the same colours for these five kinds of cell.
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((block == ((Microsoft.SmallBasic.Library.Primitive)"O")))) {
                    SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)988d));
                    LitDev.LDShapes.BrushColour(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(shape, x), y), ((Microsoft.SmallBasic.Library.Primitive)"#6495ED"));
                    SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)989d));
                }
                else {
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((block == ((Microsoft.SmallBasic.Library.Primitive)"X")))) {
                        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)990d));
                        LitDev.LDShapes.BrushColour(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(shape, x), y), ((Microsoft.SmallBasic.Library.Primitive)"#3E3E3E"));
                        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)991d));
                    }
                    else {
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((block == ((Microsoft.SmallBasic.Library.Primitive)"S")))) {
                            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)992d));
                            LitDev.LDShapes.BrushColour(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(shape, x), y), ((Microsoft.SmallBasic.Library.Primitive)"#FFA500"));
                            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)993d));
                        }
                        else {
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((block == ((Microsoft.SmallBasic.Library.Primitive)" ")))) {
                                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)994d));
                                LitDev.LDShapes.BrushColour(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(shape, x), y), ((Microsoft.SmallBasic.Library.Primitive)"#D3D3D3"));
                                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)995d));
                            }
                            else {
                                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((block == ((Microsoft.SmallBasic.Library.Primitive)"?")))) {
                                    SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)996d));
                                    LitDev.LDShapes.BrushColour(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(shape, x), y), ((Microsoft.SmallBasic.Library.Primitive)"#FFFFFF"));
                                    SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)997d));
                                } 
                            } 
                        } 
                    } 
                } 
                
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)998d));
            }
            
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)999d));
        }
        
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1000d));
    }
    
    /// <summary>
    /// Paints every cell of the playfield White, using the same shape[x][y] indexing and the same
    /// 1-based bounds as the save and load routines. It leaves leveldata untouched, so a cleared
    /// grid only reaches storage if saveleveldatatoarray runs afterwards. It also changes the
    /// shared globals x and y.
    /// </summary>
    internal static void deleteall()
    {
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1003d));
        y = ((Microsoft.SmallBasic.Library.Primitive)1d);
        for (; Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((y <= playfieldheight)); y = (y + ((Microsoft.SmallBasic.Library.Primitive)1d))) {
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1004d));
            x = ((Microsoft.SmallBasic.Library.Primitive)1d);
            for (; Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((x <= playfieldwidth)); x = (x + ((Microsoft.SmallBasic.Library.Primitive)1d))) {
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1005d));
                LitDev.LDShapes.BrushColour(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(shape, x), y), ((Microsoft.SmallBasic.Library.Primitive)"White"));
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1006d));
            }
            
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1007d));
        }
        
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1008d));
    }
    
    /// <summary>
    /// Handles a click on a grid cell. The cell is identified through
    /// FC.FCControls.LastEventSource. A left click paints the cell with the first tool whose flag
    /// equals 1, checked in this order: colorarea, wall, startarea, emptycube. If none of the flags
    /// is 1, the cell is left as it is. A right click paints the cell White. If the cell was Orange
    /// before that, startareaplaced is also reset to 0.
    /// </summary>
    internal static void shapeclicked()
    {
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1012d));
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Mouse.IsLeftButtonDown)) {
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1013d));
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((colorareabtnselected == ((Microsoft.SmallBasic.Library.Primitive)1d)))) {
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1014d));
                // Uses the colour name CornflowerBlue, which is #6495ED, the value the save
                // routine stores as O.
                LitDev.LDShapes.BrushColour(FC.FCControls.LastEventSource, ((Microsoft.SmallBasic.Library.Primitive)"CornflowerBlue"));
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1015d));
            }
            else {
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((wallbtnselected == ((Microsoft.SmallBasic.Library.Primitive)1d)))) {
                    SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1016d));
                    // The wall colour is written in lower case here, while the save routine
                    // compares against #3E3E3E in upper case.
                    LitDev.LDShapes.BrushColour(FC.FCControls.LastEventSource, ((Microsoft.SmallBasic.Library.Primitive)"#3e3e3e"));
                    SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1017d));
                }
                else {
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((startareabtnselected == ((Microsoft.SmallBasic.Library.Primitive)1d)))) {
                        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1018d));
                        // The grid is saved first so that the scan below sees the current cells of
                        // this level, including ones painted since the last save. This call also
                        // overwrites the shared globals x, y, levelnr and rowstring.
                        saveleveldatatoarray();
                        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1019d));
                        // startblockfound is reset on each start-tool click. Inside the loop it is
                        // only ever set to 1 and never cleared, so one matching row is enough to
                        // block placement.
                        startblockfound = ((Microsoft.SmallBasic.Library.Primitive)0d);
                        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1020d));
                        i = ((Microsoft.SmallBasic.Library.Primitive)1d);
                        // This scans all rows 1 to playfieldheight of leveldata[currentlevel] with
                        // i as the counter, leaving x and y from the save step untouched. Rows
                        // that the save step left unwritten still hold their earlier text and are
                        // scanned as they are.
                        for (; Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= playfieldheight)); i = (i + ((Microsoft.SmallBasic.Library.Primitive)1d))) {
                            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1021d));
                            // Searches the stored row text for the character S, which the save
                            // routine writes for an Orange cell. Any result other than 0 counts as
                            // a start block in that row.
                            startblock = LitDev.LDText.FindAll(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(leveldata, currentlevel), i), ((Microsoft.SmallBasic.Library.Primitive)"S"));
                            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1022d));
                            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1023d));
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((startblock != ((Microsoft.SmallBasic.Library.Primitive)0d)))) {
                                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1024d));
                                startblockfound = ((Microsoft.SmallBasic.Library.Primitive)1d);
                                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1025d));
                            } 
                            
                            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1026d));
                        }
                        
                        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1027d));
                        // If an S exists anywhere in the level, the clicked cell is left unchanged
                        // and an information dialog is shown instead. A cell that is already
                        // Orange was saved as S just above, so clicking the start tool on it also
                        // shows the dialog.
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((startblockfound == ((Microsoft.SmallBasic.Library.Primitive)1d)))) {
                            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1028d));
                            FC.FCDialogs.T_InformationDialogTitle = ((Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor");
                            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1029d));
                            FC.FCDialogs.ShowMessageAsInformation(((Microsoft.SmallBasic.Library.Primitive)"Only one startblock per level possible!"));
                            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1030d));
                        }
                        else {
                            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1031d));
                            // Orange is stored as S by the next save, so after this paint later
                            // start-tool clicks on this level are refused until that cell changes
                            // colour.
                            LitDev.LDShapes.BrushColour(FC.FCControls.LastEventSource, ((Microsoft.SmallBasic.Library.Primitive)"Orange"));
                            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1032d));
                        } 
                        
                        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1033d));
                    }
                    else {
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((emptycubebtnselected == ((Microsoft.SmallBasic.Library.Primitive)1d)))) {
                            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1034d));
                            LitDev.LDShapes.BrushColour(FC.FCControls.LastEventSource, ((Microsoft.SmallBasic.Library.Primitive)"LightGray"));
                            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1035d));
                        } 
                    } 
                } 
            } 
            
            SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1036d));
        }
        else {
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Mouse.IsRightButtonDown)) {
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1037d));
                // Only a cell whose background reads exactly "Orange" resets startareaplaced. The
                // cell is then painted White in either case.
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((FC.FCControls.GetBackground(FC.FCControls.LastEventSource) == ((Microsoft.SmallBasic.Library.Primitive)"Orange")))) {
                    SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1038d));
                    startareaplaced = ((Microsoft.SmallBasic.Library.Primitive)0d);
                    SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1039d));
                } 
                
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1040d));
                // Right-click clearing paints White, the same colour deleteall uses, and does not
                // depend on which tool flag is set.
                LitDev.LDShapes.BrushColour(FC.FCControls.LastEventSource, ((Microsoft.SmallBasic.Library.Primitive)"White"));
                SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1041d));
            } 
        } 
        
        SBDebugger.SBDebug.Break(((Microsoft.SmallBasic.Library.Primitive)1042d));
    }
}
