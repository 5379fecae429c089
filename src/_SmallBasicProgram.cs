internal sealed partial class _SmallBasicProgram
{
    /// <summary>
    /// Assigned 85 at the start of _Main, before any of the initialize_ methods run, and not
    /// changed anywhere in this class afterwards.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive guispace;
    /// <summary>
    /// Starts at 1 in _Main, together with levelcount, so the editor opens with exactly one level
    /// that is also the current one.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive currentlevel;
    private static Microsoft.SmallBasic.Library.Primitive levelcount;
    /// <summary>
    /// Raised to 1 only after all five initialize_ calls have finished, so it is already set by the
    /// time the size prompts appear.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive colorareabtnselected;
    /// <summary>
    /// Holds "Unnamed" from startup; nothing in this class gives it another value.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive titlepath;
    /// <summary>
    /// Shared 0/1 flag for the two prompt loops in _Main: 0 repeats the prompt and 1 ends the loop.
    /// _Main resets it to 0 before each loop.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive inputcorrect;
    /// <summary>
    /// Holds the raw text returned by the prompt; the width loop accepts it only when it is
    /// non-empty, numeric and between 5 and 30 inclusive.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive playfieldwidth;
    /// <summary>
    /// Filled and checked by the second prompt loop under the same rules as playfieldwidth:
    /// non-empty, numeric, and from 5 to 30.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive playfieldheight;
    /// <summary>
    /// Vertical gradient from #0080FF to White, built in initialize_startscreen and used as the
    /// start screen's window background.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive backbrush;
    /// <summary>
    /// Vertical gradient from #0080FF to LightBlue, painted as the inner panel rectangle over the
    /// backbrush background.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive backbrush2;
    /// <summary>
    /// Shape name returned by Shapes.AddText for the large heading, so the text can be moved or
    /// changed as a shape rather than being painted once.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive starttitle;
    /// <summary>
    /// Shape name of the small status line at the foot of the start screen.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive starttext;
    private static Microsoft.SmallBasic.Library.Primitive performinglevelaction;
    private static Microsoft.SmallBasic.Library.Primitive colorareabtn;
    private static Microsoft.SmallBasic.Library.Primitive wallbtn;
    private static Microsoft.SmallBasic.Library.Primitive startareabtn;
    private static Microsoft.SmallBasic.Library.Primitive emptycubebtn;
    private static Microsoft.SmallBasic.Library.Primitive newbtn;
    private static Microsoft.SmallBasic.Library.Primitive loadbtn;
    private static Microsoft.SmallBasic.Library.Primitive savebtn;
    private static Microsoft.SmallBasic.Library.Primitive quicksavebtn;
    private static Microsoft.SmallBasic.Library.Primitive savetestbtn;
    private static Microsoft.SmallBasic.Library.Primitive levelnrlist;
    private static Microsoft.SmallBasic.Library.Primitive levelnrbox;
    private static Microsoft.SmallBasic.Library.Primitive blockcolor;
    private static Microsoft.SmallBasic.Library.Primitive movedownlevelbtn;
    private static Microsoft.SmallBasic.Library.Primitive moveuplevelbtn;
    private static Microsoft.SmallBasic.Library.Primitive insertlevelbtn;
    private static Microsoft.SmallBasic.Library.Primitive deleteselectedlevelbtn;
    private static Microsoft.SmallBasic.Library.Primitive deleteallbtn;
    private static Microsoft.SmallBasic.Library.Primitive aboutbtn;
    private static Microsoft.SmallBasic.Library.Primitive helpbtn;
    private static Microsoft.SmallBasic.Library.Primitive wallbtnselected;
    private static Microsoft.SmallBasic.Library.Primitive selectshape;
    private static Microsoft.SmallBasic.Library.Primitive ldversion;
    private static Microsoft.SmallBasic.Library.Primitive historybox;
    private static Microsoft.SmallBasic.Library.Primitive nl;
    private static Microsoft.SmallBasic.Library.Primitive txt;
    private static Microsoft.SmallBasic.Library.Primitive closeabout;
    private static Microsoft.SmallBasic.Library.Primitive helpbox;
    private static Microsoft.SmallBasic.Library.Primitive hidehelp;
    private static Microsoft.SmallBasic.Library.Primitive loadsavetext;
    private static Microsoft.SmallBasic.Library.Primitive loadsaveprogressbar;
    private static Microsoft.SmallBasic.Library.Primitive percentdonetext;
    private static Microsoft.SmallBasic.Library.Primitive y;
    private static Microsoft.SmallBasic.Library.Primitive x;
    private static Microsoft.SmallBasic.Library.Primitive shape;
    private static Microsoft.SmallBasic.Library.Primitive save;
    private static Microsoft.SmallBasic.Library.Primitive i;
    private static Microsoft.SmallBasic.Library.Primitive load;
    private static Microsoft.SmallBasic.Library.Primitive levelnr;
    private static Microsoft.SmallBasic.Library.Primitive maxlevel;
    private static Microsoft.SmallBasic.Library.Primitive startareabtnselected;
    private static Microsoft.SmallBasic.Library.Primitive emptycubebtnselected;
    private static Microsoft.SmallBasic.Library.Primitive j;
    private static Microsoft.SmallBasic.Library.Primitive leveldata;
    private static Microsoft.SmallBasic.Library.Primitive gamepath;
    private static Microsoft.SmallBasic.Library.Primitive filepath;
    private static Microsoft.SmallBasic.Library.Primitive notfirstrowusederror;
    private static Microsoft.SmallBasic.Library.Primitive textfilelinenumber;
    private static Microsoft.SmallBasic.Library.Primitive gameleveldata;
    private static Microsoft.SmallBasic.Library.Primitive lastprocessid;
    private static Microsoft.SmallBasic.Library.Primitive lastline;
    private static Microsoft.SmallBasic.Library.Primitive rowstring;
    private static Microsoft.SmallBasic.Library.Primitive currentrow;
    private static Microsoft.SmallBasic.Library.Primitive rowsfound;
    private static Microsoft.SmallBasic.Library.Primitive firstrowfound;
    private static Microsoft.SmallBasic.Library.Primitive secondrowfound;
    private static Microsoft.SmallBasic.Library.Primitive allrowsfound;
    private static Microsoft.SmallBasic.Library.Primitive firstrow;
    private static Microsoft.SmallBasic.Library.Primitive secondrow;
    private static Microsoft.SmallBasic.Library.Primitive levelnrtest;
    private static Microsoft.SmallBasic.Library.Primitive lastrow;
    private static Microsoft.SmallBasic.Library.Primitive levelrows;
    private static Microsoft.SmallBasic.Library.Primitive leveldatarow;
    private static Microsoft.SmallBasic.Library.Primitive saveleveldata;
    private static Microsoft.SmallBasic.Library.Primitive block;
    private static Microsoft.SmallBasic.Library.Primitive startblockfound;
    private static Microsoft.SmallBasic.Library.Primitive startblock;
    private static Microsoft.SmallBasic.Library.Primitive startareaplaced;
    /// <summary>
    /// STAThread puts the entry thread in a single-threaded apartment, which the Windows UI used by
    /// GraphicsWindow and the dialog library requires.
    /// </summary>
    [System.STAThread]
    static void Main()
    {
        // Main only delegates, so _Main holds the whole startup sequence and can be called by name
        // from other code in the class.
        _Main();
    }

    /// <summary>
    /// Opens the application, builds every window in a fixed order, asks for the playfield width
    /// and then the height until each is valid, calls createplayfield, and closes the application.
    /// Each prompt loop is left only when inputcorrect becomes 1.
    /// </summary>
    internal static void _Main()
    {
        // BeginProgram has to run before any Small Basic library call. EndProgram at the end of
        // this method closes the sequence it opens.
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        // The debugger is started once here, before the first of the Break calls that run between
        // statements throughout this class.
        SBDebugger.SBDebug.Start();
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)0d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)1d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)2d);
        guispace = (Microsoft.SmallBasic.Library.Primitive)85d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)3d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)4d);
        // Both counters start at 1, so level 1 is both the only level and the selected one until
        // they change.
        currentlevel = (Microsoft.SmallBasic.Library.Primitive)1d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)5d);
        levelcount = (Microsoft.SmallBasic.Library.Primitive)1d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)6d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)7d);
        // The start screen is built first. It sets LDWindows.CurrentID to 0, so its size, title
        // and drawing go to window 0 before the other windows are created.
        initialize_startscreen();
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)8d);
        // The main, about, help and progress windows are set up in this order, one after another,
        // while the start screen is still on screen with its wait cursor.
        initialize_mainwindow();
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)9d);
        initialize_about();
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)10d);
        initialize_help();
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)11d);
        initialize_progressbarwindow();
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)12d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)13d);
        colorareabtnselected = (Microsoft.SmallBasic.Library.Primitive)1d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)14d);
        titlepath = (Microsoft.SmallBasic.Library.Primitive)"Unnamed";
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)15d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)16d);
        // Switches LitDev's current window id from the 0 chosen in initialize_startscreen to 1.
        // Without this, later window operations would still address the start screen.
        LitDev.LDWindows.CurrentID = (Microsoft.SmallBasic.Library.Primitive)1d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)17d);
        // The flag must be 0 here, or the width loop would end without asking for anything.
        inputcorrect = (Microsoft.SmallBasic.Library.Primitive)0d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)18d);
        // The loop runs while inputcorrect is 0. The break at the top is the only way out, and it
        // is reached only after a pass has set the flag to 1.
        while (true)
        {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(inputcorrect == (Microsoft.SmallBasic.Library.Primitive)0d))
            {
                break;
            }

            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)19d);
            // The dialog title is set again on every pass, just before the prompt is shown.
            FC.FCDialogs.T_PromptDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)20d);
            // The reply is kept as text, so the checks below can test for emptiness and numeric
            // form before comparing it as a number.
            playfieldwidth = FC.FCDialogs.AskForTextLine((Microsoft.SmallBasic.Library.Primitive)"Playfieldwidth (5-30):");
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)21d);
            // An empty reply falls through to the outer else, where the flag stays 0, the error
            // message appears and the prompt repeats.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(playfieldwidth != (Microsoft.SmallBasic.Library.Primitive)""))
            {
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)22d);
                // IsNumber returns the text "True" or "False", so the result is compared with the
                // string "True" and not used directly as a condition.
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(LitDev.LDUtilities.IsNumber(playfieldwidth) == (Microsoft.SmallBasic.Library.Primitive)"True"))
                {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)23d);
                    // Both bounds are inclusive and combined with Small Basic's And. For example,
                    // "5" and "30" pass and set the flag to 1, while "4" and "31" reach the else
                    // branch and keep it at 0.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And((playfieldwidth >= (Microsoft.SmallBasic.Library.Primitive)5d), (playfieldwidth <= (Microsoft.SmallBasic.Library.Primitive)30d))))
                    {
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)24d);
                        inputcorrect = (Microsoft.SmallBasic.Library.Primitive)1d;
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)25d);
                    }
                    else
                    {
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)26d);
                        // On a range failure the flag is kept at 0, so the error check below fires
                        // and the loop asks again.
                        inputcorrect = (Microsoft.SmallBasic.Library.Primitive)0d;
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)27d);
                    }

                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)28d);
                }
                else
                {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)29d);
                    // Text that is not a number, such as "abc", ends up here with the flag at 0.
                    inputcorrect = (Microsoft.SmallBasic.Library.Primitive)0d;
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)30d);
                }

                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)31d);
            }
            else
            {
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)32d);
                inputcorrect = (Microsoft.SmallBasic.Library.Primitive)0d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)33d);
            }

            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)34d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)35d);
            // The error is shown only when this pass failed. A valid value sets the flag to 1,
            // skips the message, and the next loop test leaves the loop.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(inputcorrect == (Microsoft.SmallBasic.Library.Primitive)0d))
            {
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)36d);
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)37d);
                FC.FCDialogs.T_InformationDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)38d);
                FC.FCDialogs.ShowMessageAsError((Microsoft.SmallBasic.Library.Primitive)"Invalid input!");
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)39d);
            }

            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)40d);
        }

        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)41d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)42d);
        // The width loop leaves the flag at 1. Without this reset the height loop's first test
        // would break out at once, and playfieldheight would never be asked for.
        inputcorrect = (Microsoft.SmallBasic.Library.Primitive)0d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)43d);
        // Mirrors the width loop exactly, but stores its reply in playfieldheight. Any change to
        // the validation rules has to be made in both loops.
        while (true)
        {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(inputcorrect == (Microsoft.SmallBasic.Library.Primitive)0d))
            {
                break;
            }

            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)44d);
            FC.FCDialogs.T_PromptDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)45d);
            // The same 5 to 30 range applies, so the smallest accepted field is 5 by 5 and the
            // largest is 30 by 30.
            playfieldheight = FC.FCDialogs.AskForTextLine((Microsoft.SmallBasic.Library.Primitive)"Playfieldheight (5-30):");
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)46d);
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(playfieldheight != (Microsoft.SmallBasic.Library.Primitive)""))
            {
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)47d);
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(LitDev.LDUtilities.IsNumber(playfieldheight) == (Microsoft.SmallBasic.Library.Primitive)"True"))
                {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)48d);
                    // Inclusive range test for the height, for example "30" is accepted and "31"
                    // is rejected.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And((playfieldheight >= (Microsoft.SmallBasic.Library.Primitive)5d), (playfieldheight <= (Microsoft.SmallBasic.Library.Primitive)30d))))
                    {
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)49d);
                        inputcorrect = (Microsoft.SmallBasic.Library.Primitive)1d;
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)50d);
                    }
                    else
                    {
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)51d);
                        inputcorrect = (Microsoft.SmallBasic.Library.Primitive)0d;
                        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)52d);
                    }

                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)53d);
                }
                else
                {
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)54d);
                    inputcorrect = (Microsoft.SmallBasic.Library.Primitive)0d;
                    SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)55d);
                }

                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)56d);
            }
            else
            {
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)57d);
                inputcorrect = (Microsoft.SmallBasic.Library.Primitive)0d;
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)58d);
            }

            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)59d);
            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)60d);
            // When this pass failed, the error message is shown with the same title as the width
            // prompt, and the loop asks again.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(inputcorrect == (Microsoft.SmallBasic.Library.Primitive)0d))
            {
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)61d);
                FC.FCDialogs.T_InformationDialogTitle = (Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor";
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)62d);
                FC.FCDialogs.ShowMessageAsError((Microsoft.SmallBasic.Library.Primitive)"Invalid input!");
                SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)63d);
            }

            SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)64d);
        }

        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)65d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)66d);
        // Called only after both loops have accepted their input, so playfieldwidth and
        // playfieldheight each hold a number from 5 to 30 when it starts.
        createplayfield();
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)67d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)68d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)104d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)105d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)206d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)207d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)270d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)271d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)295d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)296d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)328d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)329d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)349d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)350d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)355d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)356d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)362d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)363d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)375d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)376d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)936d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)937d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)948d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)949d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)977d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)978d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)1001d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)1002d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)1009d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)1010d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)1011d);
        // If the text window was shown, execution waits for a key press here. After that,
        // EndProgram closes the application.
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }

    /// <summary>
    /// Builds the 320 by 220 start screen as LitDev window 0. It turns off library error popups,
    /// centers the window, and layers a gradient background, an inner gradient panel, the logo, a
    /// heading, a version line and a status line. It finishes with the wait cursor showing.
    /// </summary>
    internal static void initialize_startscreen()
    {
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)69d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)70d);
        // Choosing id 0 before any GraphicsWindow property is set makes every size, font and
        // drawing call below apply to this window.
        LitDev.LDWindows.CurrentID = (Microsoft.SmallBasic.Library.Primitive)0d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)71d);
        // The window size is fixed before CenterGraphicsWindow runs further down, because
        // centering depends on the width and height.
        Microsoft.SmallBasic.Library.GraphicsWindow.Width = (Microsoft.SmallBasic.Library.Primitive)320d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)72d);
        Microsoft.SmallBasic.Library.GraphicsWindow.Height = (Microsoft.SmallBasic.Library.Primitive)220d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)73d);
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)30d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)74d);
        Microsoft.SmallBasic.Library.GraphicsWindow.Title = (Microsoft.SmallBasic.Library.Primitive)"Start";
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)75d);
        Microsoft.SmallBasic.Library.GraphicsWindow.CanResize = (Microsoft.SmallBasic.Library.Primitive)0d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)76d);
        LitDev.LDGraphicsWindow.Style = (Microsoft.SmallBasic.Library.Primitive)0d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)77d);
        // Keeps the start screen above the other windows while the other initialize_ methods run.
        LitDev.LDGraphicsWindow.TopMost = (Microsoft.SmallBasic.Library.Primitive)"True";
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)78d);
        // These three LitDev switches are library-wide, so the error popups stay off for every
        // window created later, not only for this one.
        LitDev.LDUtilities.ShowErrors = (Microsoft.SmallBasic.Library.Primitive)"False";
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)79d);
        LitDev.LDUtilities.ShowNoShapeErrors = (Microsoft.SmallBasic.Library.Primitive)"False";
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)80d);
        LitDev.LDUtilities.ShowFileErrors = (Microsoft.SmallBasic.Library.Primitive)"False";
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)81d);
        // Centering runs after the width and height are set, so the 320 by 220 size is the one
        // that gets centered.
        SayPlus.SPResolution.CenterGraphicsWindow();
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)82d);
        // The icon path is built from Program.Directory, so Logo.ico has to sit in the same folder
        // as the program. The same path is used again by DrawImage below.
        LitDev.LDGraphicsWindow.Icon = Microsoft.SmallBasic.Library.Program.Directory + (Microsoft.SmallBasic.Library.Primitive)"\\Logo.ico";
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)83d);
        Microsoft.SmallBasic.Library.GraphicsWindow.FontName = (Microsoft.SmallBasic.Library.Primitive)"Segoe UI";
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)84d);
        // Each gradient has two stops, #0080FF first and then White or LightBlue, and the "V"
        // argument sets the direction. Both brushes are made before any drawing that uses them.
        backbrush = LitDev.LDShapes.BrushGradient((Microsoft.SmallBasic.Library.Primitive)"1=#0080FF;2=White", (Microsoft.SmallBasic.Library.Primitive)"V");
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)85d);
        backbrush2 = LitDev.LDShapes.BrushGradient((Microsoft.SmallBasic.Library.Primitive)"1=#0080FF;2=LightBlue", (Microsoft.SmallBasic.Library.Primitive)"V");
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)86d);
        // The White-ending gradient fills the whole window, and the rectangle below is painted
        // over it with the LightBlue-ending one.
        LitDev.LDGraphicsWindow.BackgroundBrush(backbrush);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)87d);
        Microsoft.SmallBasic.Library.GraphicsWindow.CanResize = (Microsoft.SmallBasic.Library.Primitive)"False";
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)88d);
        Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Microsoft.SmallBasic.Library.Primitive)"Blue";
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)89d);
        // In a 320 by 220 window the rectangle covers x 5 to 322 and y 5 to 242. Only the top and
        // left edges therefore show a 5-pixel band of backbrush, and the other two edges run past
        // the window.
        LitDev.LDShapes.BrushRectangle(backbrush2, (Microsoft.SmallBasic.Library.Primitive)5d, (Microsoft.SmallBasic.Library.Primitive)5d, (Microsoft.SmallBasic.Library.Primitive)317d, (Microsoft.SmallBasic.Library.Primitive)237d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)90d);
        // DarkBlue is the text color for the heading and the version line added next, because
        // shapes and drawn text take the brush color current when they are created.
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"DarkBlue";
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)91d);
        // The wait cursor is turned on while _Main goes on to build the remaining windows after
        // this method returns.
        LitDev.LDCursors.Wait();
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)92d);
        // Size 31 applies only to the heading created by AddText below. The size is lowered again
        // before the version line is drawn.
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)31d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)93d);
        // The logo is painted at 150,20, above the heading that is moved to y 60.
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawImage(Microsoft.SmallBasic.Library.Program.Directory + (Microsoft.SmallBasic.Library.Primitive)"\\Logo.ico", (Microsoft.SmallBasic.Library.Primitive)150d, (Microsoft.SmallBasic.Library.Primitive)20d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)94d);
        // AddText creates the heading at the top-left corner, so the Move call that follows is
        // what places it at 10,60.
        starttitle = Microsoft.SmallBasic.Library.Shapes.AddText((Microsoft.SmallBasic.Library.Primitive)"SB-Maze Level Editor");
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)95d);
        Microsoft.SmallBasic.Library.Shapes.Move(starttitle, (Microsoft.SmallBasic.Library.Primitive)10d, (Microsoft.SmallBasic.Library.Primitive)60d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)96d);
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)24d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)97d);
        // DrawText paints the version line straight onto the window at 95,130 at size 24, so
        // unlike the two AddText items it cannot be moved later.
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Microsoft.SmallBasic.Library.Primitive)95d, (Microsoft.SmallBasic.Library.Primitive)130d, (Microsoft.SmallBasic.Library.Primitive)"Version 1.1");
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)98d);
        // Size 12 and Black are set together for the status line that AddText creates next.
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)12d;
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)99d);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"Black";
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)100d);
        starttext = Microsoft.SmallBasic.Library.Shapes.AddText((Microsoft.SmallBasic.Library.Primitive)"Program is starting...");
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)101d);
        // The status line is moved to y=195, near the foot of the 220-pixel-high window.
        Microsoft.SmallBasic.Library.Shapes.Move(starttext, (Microsoft.SmallBasic.Library.Primitive)10d, (Microsoft.SmallBasic.Library.Primitive)195d);
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)102d);
        // Leaves the brush set to #0080FF, the same blue as the first gradient stop, for whatever
        // draws next in window 0.
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"#0080FF";
        SBDebugger.SBDebug.Break((Microsoft.SmallBasic.Library.Primitive)103d);
    }
}
