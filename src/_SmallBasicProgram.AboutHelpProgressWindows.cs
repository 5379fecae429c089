/*
 * Builds three secondary windows through the LitDev multi-window extension: an about box, a help
 * viewer and a load/save progress window. Each method calls LDWindows.Create, then sets
 * LDWindows.CurrentID to a fixed number (2, 3 or 4), so that all later GraphicsWindow, Controls
 * and Shapes calls act on that window. Each one then sets size, icon and close behaviour, hides
 * the window and adds its controls. The methods store control handles and text in class fields
 * (historybox, closeabout, helpbox, hidehelp, loadsavetext, loadsaveprogressbar, percentdonetext,
 * txt, nl, ldversion) for other code of the class to use. The progress method ends by hiding
 * window 0 and showing window 1.
 */
using Microsoft.SmallBasic.Library;

internal sealed partial class _SmallBasicProgram {

	internal static void initialize_about()
	{
		SBDebugger.SBDebug.Break((Primitive)208);
		LitDev.LDWindows.Create();
		SBDebugger.SBDebug.Break((Primitive)209);
		// The fixed ID selects the window that the following settings and drawing calls act on, so
		// it must stay paired with the Create call above.
		LitDev.LDWindows.CurrentID = (Primitive)2;
		SBDebugger.SBDebug.Break((Primitive)210);
		Microsoft.SmallBasic.Library.GraphicsWindow.Width = (Primitive)380;
		SBDebugger.SBDebug.Break((Primitive)211);
		Microsoft.SmallBasic.Library.GraphicsWindow.Height = (Primitive)345;
		SBDebugger.SBDebug.Break((Primitive)212);
		Microsoft.SmallBasic.Library.GraphicsWindow.CanResize = (Primitive)"False";
		SBDebugger.SBDebug.Break((Primitive)213);
		Microsoft.SmallBasic.Library.GraphicsWindow.Title = (Primitive)"About SB-Maze Level Editor";
		SBDebugger.SBDebug.Break((Primitive)214);
		// The window is built while hidden and is only shown when some other code calls Show on
		// it.
		Microsoft.SmallBasic.Library.GraphicsWindow.Hide();
		SBDebugger.SBDebug.Break((Primitive)215);
		LitDev.LDGraphicsWindow.ShowInTaskbar = (Primitive)"False";
		SBDebugger.SBDebug.Break((Primitive)216);
		// The icon path is built from Program.Directory, so Info.ico must sit in the program's own
		// folder.
		LitDev.LDGraphicsWindow.Icon = Microsoft.SmallBasic.Library.Program.Directory + (Primitive)"\\Info.ico";
		SBDebugger.SBDebug.Break((Primitive)217);
		Microsoft.SmallBasic.Library.GraphicsWindow.BackgroundColor = (Primitive)"WhiteSmoke";
		SBDebugger.SBDebug.Break((Primitive)218);
		// Centring comes after Width and Height are set, so the window is centred at its final 380
		// by 345 size.
		SayPlus.SPResolution.CenterGraphicsWindow();
		SBDebugger.SBDebug.Break((Primitive)219);
		Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Primitive)"Black";
		SBDebugger.SBDebug.Break((Primitive)220);
		Microsoft.SmallBasic.Library.GraphicsWindow.FontName = (Primitive)"Segoe UI";
		SBDebugger.SBDebug.Break((Primitive)221);
		Microsoft.SmallBasic.Library.GraphicsWindow.FontBold = (Primitive)"False";
		SBDebugger.SBDebug.Break((Primitive)222);
		Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Primitive)"12";
		SBDebugger.SBDebug.Break((Primitive)223);
		Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Primitive)"Black";
		SBDebugger.SBDebug.Break((Primitive)224);
		// This replaces the earlier FontSize of "12" before any text is drawn, so the title is
		// drawn at 32 and bold.
		Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Primitive)32;
		SBDebugger.SBDebug.Break((Primitive)225);
		Microsoft.SmallBasic.Library.GraphicsWindow.FontBold = (Primitive)"True";
		SBDebugger.SBDebug.Break((Primitive)226);
		// The title starts at x 50 to leave room for Logo.ico, which is drawn later at (10, 9) to
		// its left.
		Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Primitive)50, (Primitive)1, (Primitive)"SB-Maze Level Editor");
		SBDebugger.SBDebug.Break((Primitive)227);
		// The separator at y 50 sits just under the 32-point title and runs across the whole
		// 380-pixel width.
		Microsoft.SmallBasic.Library.GraphicsWindow.DrawLine((Primitive)0, (Primitive)50, (Primitive)390, (Primitive)50);
		SBDebugger.SBDebug.Break((Primitive)228);
		Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Primitive)12;
		SBDebugger.SBDebug.Break((Primitive)229);
		Microsoft.SmallBasic.Library.GraphicsWindow.FontBold = (Primitive)"True";
		SBDebugger.SBDebug.Break((Primitive)230);
		// DrawBoundText wraps the tagline within 340 pixels from y 55. The plain info lines below
		// then start at y 105 and go down in 15-pixel steps: 105, 120, 135, 150 and 165.
		Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Primitive)5, (Primitive)55, (Primitive)340, (Primitive)"Leveleditor for my game SB-Maze, to quickly create and test levels!");
		SBDebugger.SBDebug.Break((Primitive)231);
		Microsoft.SmallBasic.Library.GraphicsWindow.FontBold = (Primitive)"False";
		SBDebugger.SBDebug.Break((Primitive)232);
		Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Primitive)5, (Primitive)105, (Primitive)"Programmed by: LanroNia");
		SBDebugger.SBDebug.Break((Primitive)233);
		Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Primitive)5, (Primitive)120, (Primitive)"Version: 1.1");
		SBDebugger.SBDebug.Break((Primitive)234);
		Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Primitive)5, (Primitive)135, (Primitive)"Date: 29.08.2021 - 23.12.2021");
		SBDebugger.SBDebug.Break((Primitive)235);
		// The run of spaces leaves room on this row for SB.ico, which is drawn later at (108,
		// 150).
		Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Primitive)5, (Primitive)150, (Primitive)"Programmed with:      MS Small Basic 1.2");
		SBDebugger.SBDebug.Break((Primitive)236);
		ldversion = LitDev.LDShell.Version;
		SBDebugger.SBDebug.Break((Primitive)237);
		if (Primitive.ConvertToBoolean(ldversion == (Primitive)"0.0.0.0")) {
			SBDebugger.SBDebug.Break((Primitive)238);
			ldversion = (Primitive)"?";
			SBDebugger.SBDebug.Break((Primitive)239);
		}
		SBDebugger.SBDebug.Break((Primitive)240);
		Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Primitive)5, (Primitive)165, (Primitive)"Included LitDev-Extension Version: " + ldversion);
		SBDebugger.SBDebug.Break((Primitive)241);
		Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Primitive)5, (Primitive)190, (Primitive)"Version history:");
		SBDebugger.SBDebug.Break((Primitive)242);
		// These two settings are made before the box is added, so the box created next is
		// read-only and left-aligned.
		LitDev.LDControls.RichTextBoxReadOnly = (Primitive)"True";
		SBDebugger.SBDebug.Break((Primitive)243);
		LitDev.LDControls.RichTextBoxTextAlignment = (Primitive)"Left";
		SBDebugger.SBDebug.Break((Primitive)244);
		// The 370 by 100 box is moved to (5, 210), so it ends at y 310. This is just above the
		// Close button at y 315.
		historybox = LitDev.LDControls.AddRichTextBox((Primitive)370, (Primitive)100);
		SBDebugger.SBDebug.Break((Primitive)245);
		Microsoft.SmallBasic.Library.Controls.Move(historybox, (Primitive)5, (Primitive)210);
		SBDebugger.SBDebug.Break((Primitive)246);
		SBDebugger.SBDebug.Break((Primitive)247);
		// Character 10 is a line feed. Each history line below ends with it, so each entry appears
		// on its own line.
		nl = Microsoft.SmallBasic.Library.Text.GetCharacter((Primitive)10);
		SBDebugger.SBDebug.Break((Primitive)248);
		// txt is added to rather than assigned, so any text it already holds stays at the start of
		// the history box.
		txt = txt + (Primitive)"- Version 0.7 -" + nl;
		SBDebugger.SBDebug.Break((Primitive)249);
		txt = txt + (Primitive)"first Version with working editor with mouse support, loading / saving of levels in textfiles, Testfunction" + nl;
		SBDebugger.SBDebug.Break((Primitive)250);
		// An empty string plus nl adds a blank line between version entries.
		txt = txt + (Primitive)"" + nl;
		SBDebugger.SBDebug.Break((Primitive)251);
		txt = txt + (Primitive)"- Version 0.9 -" + nl;
		SBDebugger.SBDebug.Break((Primitive)252);
		txt = txt + (Primitive)"many bugfixes / improvements, Support for multiple levels in one single file, better error detection" + nl;
		SBDebugger.SBDebug.Break((Primitive)253);
		txt = txt + (Primitive)"" + nl;
		SBDebugger.SBDebug.Break((Primitive)254);
		txt = txt + (Primitive)"- Version 1.0 -" + nl;
		SBDebugger.SBDebug.Break((Primitive)255);
		txt = txt + (Primitive)"Improvements, added Help - and About dialogs, nicer dialogboxes, removed Debug-Infos, Level-testing: kill last-opened process" + nl;
		SBDebugger.SBDebug.Break((Primitive)256);
		txt = txt + (Primitive)"" + nl;
		SBDebugger.SBDebug.Break((Primitive)257);
		txt = txt + (Primitive)"- Version 1.1 -" + nl;
		SBDebugger.SBDebug.Break((Primitive)258);
		txt = txt + (Primitive)"Improvements, Progressbar when loading and saving of levels, Now possible to save path to game as textfile (GamePath.txt)" + nl;
		SBDebugger.SBDebug.Break((Primitive)259);
		SBDebugger.SBDebug.Break((Primitive)260);
		// The history is only placed in the box once all lines have been joined into txt.
		LitDev.LDControls.RichTextBoxSetText(historybox, txt, (Primitive)"False");
		SBDebugger.SBDebug.Break((Primitive)261);
		Microsoft.SmallBasic.Library.GraphicsWindow.DrawImage(Microsoft.SmallBasic.Library.Program.Directory + (Primitive)"\\Logo.ico", (Primitive)10, (Primitive)9);
		SBDebugger.SBDebug.Break((Primitive)262);
		Microsoft.SmallBasic.Library.GraphicsWindow.DrawImage(Microsoft.SmallBasic.Library.Program.Directory + (Primitive)"\\SB.ico", (Primitive)108, (Primitive)150);
		SBDebugger.SBDebug.Break((Primitive)263);
		// The Close button at (230, 315), sized 145 by 25, ends at x 375 and y 340. That is inside
		// the 380 by 345 window.
		closeabout = Microsoft.SmallBasic.Library.Controls.AddButton((Primitive)"Close", (Primitive)230, (Primitive)315);
		SBDebugger.SBDebug.Break((Primitive)264);
		Microsoft.SmallBasic.Library.Controls.SetSize(closeabout, (Primitive)145, (Primitive)25);
		SBDebugger.SBDebug.Break((Primitive)265);
		LitDev.LDGraphicsWindow.ExitOnClose = (Primitive)"False";
		SBDebugger.SBDebug.Break((Primitive)266);
		LitDev.LDGraphicsWindow.CancelClose = (Primitive)"False";
		SBDebugger.SBDebug.Break((Primitive)267);
		// The first argument repeats the window title set above, so the two strings must be kept
		// the same.
		LitDev.LDGraphicsWindow.ExitButtonMode((Primitive)"About SB-Maze Level Editor", (Primitive)"Disabled");
		SBDebugger.SBDebug.Break((Primitive)268);
		LitDev.LDGraphicsWindow.TopMost = (Primitive)"True";
		SBDebugger.SBDebug.Break((Primitive)269);
	}

	internal static void initialize_help()
	{
		SBDebugger.SBDebug.Break((Primitive)272);
		LitDev.LDWindows.Create();
		SBDebugger.SBDebug.Break((Primitive)273);
		// The help window uses ID 3, the about window uses 2, and the progress window uses 4. Each
		// method's drawing depends on its own fixed number.
		LitDev.LDWindows.CurrentID = (Primitive)3;
		SBDebugger.SBDebug.Break((Primitive)274);
		Microsoft.SmallBasic.Library.GraphicsWindow.CanResize = (Primitive)"True";
		SBDebugger.SBDebug.Break((Primitive)275);
		Microsoft.SmallBasic.Library.GraphicsWindow.Width = (Primitive)600;
		SBDebugger.SBDebug.Break((Primitive)276);
		Microsoft.SmallBasic.Library.GraphicsWindow.Height = (Primitive)350;
		SBDebugger.SBDebug.Break((Primitive)277);
		LitDev.LDGraphicsWindow.Resize = (Primitive)0;
		SBDebugger.SBDebug.Break((Primitive)278);
		// Centring comes after the 600 by 350 size is set, so the window is centred at that size.
		SayPlus.SPResolution.CenterGraphicsWindow();
		SBDebugger.SBDebug.Break((Primitive)279);
		LitDev.LDGraphicsWindow.Icon = Microsoft.SmallBasic.Library.Program.Directory + (Primitive)"\\Help.ico";
		SBDebugger.SBDebug.Break((Primitive)280);
		LitDev.LDGraphicsWindow.TopMost = (Primitive)"True";
		SBDebugger.SBDebug.Break((Primitive)281);
		Microsoft.SmallBasic.Library.GraphicsWindow.Title = (Primitive)"Help";
		SBDebugger.SBDebug.Break((Primitive)282);
		// Like the about box, the help window is configured while hidden and stays hidden here.
		Microsoft.SmallBasic.Library.GraphicsWindow.Hide();
		SBDebugger.SBDebug.Break((Primitive)283);
		LitDev.LDGraphicsWindow.ShowInTaskbar = (Primitive)"False";
		SBDebugger.SBDebug.Break((Primitive)284);
		LitDev.LDGraphicsWindow.ExitOnClose = (Primitive)"False";
		SBDebugger.SBDebug.Break((Primitive)285);
		LitDev.LDGraphicsWindow.CancelClose = (Primitive)"False";
		SBDebugger.SBDebug.Break((Primitive)286);
		// The title passed here must match the "Help" Title set above.
		LitDev.LDGraphicsWindow.ExitButtonMode((Primitive)"Help", (Primitive)"Disabled");
		SBDebugger.SBDebug.Break((Primitive)287);
		Microsoft.SmallBasic.Library.GraphicsWindow.BackgroundColor = (Primitive)"WhiteSmoke";
		SBDebugger.SBDebug.Break((Primitive)288);
		Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Primitive)"Black";
		SBDebugger.SBDebug.Break((Primitive)289);
		// The box spans the full 600-pixel width and is 313 tall. This leaves a strip at the
		// bottom for the Close button at y 320, which ends at 345, inside the 350 height.
		helpbox = LitDev.LDControls.AddRichTextBox((Primitive)600, (Primitive)313);
		SBDebugger.SBDebug.Break((Primitive)290);
		// Unlike the about box, read-only is set on the created control through SetProperty, not
		// through a setting made before creation.
		LitDev.LDShapes.SetProperty(helpbox, (Primitive)"IsReadOnly", (Primitive)"True");
		SBDebugger.SBDebug.Break((Primitive)291);
		// The help content comes from Help.rtf in the program folder, so editing that file changes
		// the text without changing code.
		LitDev.LDControls.RichTextBoxLoad(helpbox, Microsoft.SmallBasic.Library.Program.Directory + (Primitive)"\\Help.rtf", (Primitive)"False");
		SBDebugger.SBDebug.Break((Primitive)292);
		// At x 440 with width 150, the button ends at x 590, which leaves a 10-pixel margin from
		// the right edge.
		hidehelp = Microsoft.SmallBasic.Library.Controls.AddButton((Primitive)"Close", (Primitive)440, (Primitive)320);
		SBDebugger.SBDebug.Break((Primitive)293);
		Microsoft.SmallBasic.Library.Controls.SetSize(hidehelp, (Primitive)150, (Primitive)25);
		SBDebugger.SBDebug.Break((Primitive)294);
	}

	internal static void initialize_progressbarwindow()
	{
		SBDebugger.SBDebug.Break((Primitive)297);
		LitDev.LDWindows.Create();
		SBDebugger.SBDebug.Break((Primitive)298);
		// The progress window uses ID 4. It is sized 324 by 55 before centring, so it is centred
		// at that size.
		LitDev.LDWindows.CurrentID = (Primitive)4;
		SBDebugger.SBDebug.Break((Primitive)299);
		Microsoft.SmallBasic.Library.GraphicsWindow.Width = (Primitive)324;
		SBDebugger.SBDebug.Break((Primitive)300);
		Microsoft.SmallBasic.Library.GraphicsWindow.Height = (Primitive)55;
		SBDebugger.SBDebug.Break((Primitive)301);
		SayPlus.SPResolution.CenterGraphicsWindow();
		SBDebugger.SBDebug.Break((Primitive)302);
		Microsoft.SmallBasic.Library.GraphicsWindow.Hide();
		SBDebugger.SBDebug.Break((Primitive)303);
		Microsoft.SmallBasic.Library.GraphicsWindow.BackgroundColor = (Primitive)"WhiteSmoke";
		SBDebugger.SBDebug.Break((Primitive)304);
		Microsoft.SmallBasic.Library.GraphicsWindow.Title = (Primitive)"Please wait...";
		SBDebugger.SBDebug.Break((Primitive)305);
		LitDev.LDGraphicsWindow.TopMost = (Primitive)"True";
		SBDebugger.SBDebug.Break((Primitive)306);
		LitDev.LDGraphicsWindow.Icon = Microsoft.SmallBasic.Library.Program.Directory + (Primitive)"\\Logo.ico";
		SBDebugger.SBDebug.Break((Primitive)307);
		Microsoft.SmallBasic.Library.GraphicsWindow.CanResize = (Primitive)"False";
		SBDebugger.SBDebug.Break((Primitive)308);
		LitDev.LDGraphicsWindow.ExitOnClose = (Primitive)"False";
		SBDebugger.SBDebug.Break((Primitive)309);
		LitDev.LDGraphicsWindow.CancelClose = (Primitive)"False";
		SBDebugger.SBDebug.Break((Primitive)310);
		// The title passed here must match the "Please wait..." Title set above.
		LitDev.LDGraphicsWindow.ExitButtonMode((Primitive)"Please wait...", (Primitive)"Disabled");
		SBDebugger.SBDebug.Break((Primitive)311);
		Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Primitive)"Blue";
		SBDebugger.SBDebug.Break((Primitive)312);
		// The wait cursor is switched on during setup, and nothing in this method switches it
		// back.
		LitDev.LDCursors.Wait();
		SBDebugger.SBDebug.Break((Primitive)313);
		// Both text shapes start empty. The "loadsavetext" shape sits at (100, 5) above the bar,
		// and its content is set by whatever code drives the loading or saving.
		loadsavetext = Microsoft.SmallBasic.Library.Shapes.AddText((Primitive)"");
		SBDebugger.SBDebug.Break((Primitive)314);
		Microsoft.SmallBasic.Library.Shapes.Move(loadsavetext, (Primitive)100, (Primitive)5);
		SBDebugger.SBDebug.Break((Primitive)315);
		// The horizontal bar is 315 by 25. Moved to (5, 27), it covers x 5 to 320 and y 27 to 52,
		// which fits inside the 324 by 55 window.
		loadsaveprogressbar = LitDev.LDControls.AddProgressBar((Primitive)315, (Primitive)25, (Primitive)"H");
		SBDebugger.SBDebug.Break((Primitive)316);
		Microsoft.SmallBasic.Library.Controls.Move(loadsaveprogressbar, (Primitive)5, (Primitive)27);
		SBDebugger.SBDebug.Break((Primitive)317);
		LitDev.LDShapes.PenColour(loadsaveprogressbar, (Primitive)"CornflowerBlue");
		SBDebugger.SBDebug.Break((Primitive)318);
		percentdonetext = Microsoft.SmallBasic.Library.Shapes.AddText((Primitive)"");
		SBDebugger.SBDebug.Break((Primitive)319);
		Microsoft.SmallBasic.Library.Shapes.Move(percentdonetext, (Primitive)150, (Primitive)31);
		SBDebugger.SBDebug.Break((Primitive)320);
		// The percent text at (150, 31) overlaps the bar, so ZIndex 2 keeps it drawn on top and
		// readable.
		LitDev.LDShapes.ZIndex(percentdonetext, (Primitive)2);
		SBDebugger.SBDebug.Break((Primitive)321);
		SBDebugger.SBDebug.Break((Primitive)322);
		// After a 500 ms pause, window 0 is hidden and window 1 is shown. This order means window
		// 1 appears only once all the windows above have been built.
		Microsoft.SmallBasic.Library.Program.Delay((Primitive)500);
		SBDebugger.SBDebug.Break((Primitive)323);
		LitDev.LDWindows.CurrentID = (Primitive)0;
		SBDebugger.SBDebug.Break((Primitive)324);
		Microsoft.SmallBasic.Library.GraphicsWindow.Hide();
		SBDebugger.SBDebug.Break((Primitive)325);
		LitDev.LDWindows.CurrentID = (Primitive)1;
		SBDebugger.SBDebug.Break((Primitive)326);
		Microsoft.SmallBasic.Library.GraphicsWindow.Show();
		SBDebugger.SBDebug.Break((Primitive)327);
	}
}
