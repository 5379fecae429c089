/*
 * Builds the editor's single main window: it creates a window, sets its size, title, icon and
 * colours, then lays out a toolbar above a separator line. The toolbar holds block-type buttons,
 * file buttons, a level-number combo box with level controls, and help icons. Each button is kept
 * in a class field. One shared click callback and one combo-box callback are attached, and a red
 * frame marks the selected block button. SBDebug.Break calls sit between the steps as debugger
 * hooks; they do not change the window.
 */
using Microsoft.SmallBasic.Library;
internal sealed partial class _SmallBasicProgram {

internal static void initialize_mainwindow() {
    SBDebugger.SBDebug.Break(106);
    LitDev.LDWindows.Create();
    SBDebugger.SBDebug.Break(107);
    // Points later LitDev window calls at window ID 1, which is expected to be the window created
    // just above.
    LitDev.LDWindows.CurrentID = 1;
    SBDebugger.SBDebug.Break(108);
    GraphicsWindow.Title = "SB-Maze Level Editor - Unnamed";
    SBDebugger.SBDebug.Break(109);
    LitDev.LDGraphicsWindow.Icon = (Program.Directory + "\\Logo.ico");
    SBDebugger.SBDebug.Break(110);
    // These pen settings stay in force for later drawing, including the separator line drawn at
    // the end of this method.
    GraphicsWindow.PenWidth = 0.75;
    SBDebugger.SBDebug.Break(111);
    GraphicsWindow.PenColor = "Black";
    SBDebugger.SBDebug.Break(112);
    GraphicsWindow.Width = 640;
    SBDebugger.SBDebug.Break(113);
    GraphicsWindow.Height = 700;
    SBDebugger.SBDebug.Break(114);
    // The window is hidden before the controls are added and is not shown again here, so it is
    // still hidden when this method returns.
    GraphicsWindow.Hide();
    SBDebugger.SBDebug.Break(115);
    GraphicsWindow.BackgroundColor = "WhiteSmoke";
    SBDebugger.SBDebug.Break(116);
    SayPlus.SPResolution.CenterGraphicsWindow();
    SBDebugger.SBDebug.Break(117);
    SBDebugger.SBDebug.Break(118);
    // Set before either callback is attached below, so the flag already holds 1 when the first
    // event can arrive.
    performinglevelaction = 1;
    SBDebugger.SBDebug.Break(119);
    // DrawText uses the current font and brush, so these must be set before the labels below are
    // drawn.
    GraphicsWindow.FontName = "Segoe UI";
    SBDebugger.SBDebug.Break(120);
    GraphicsWindow.FontBold = "False";
    SBDebugger.SBDebug.Break(121);
    GraphicsWindow.BrushColor = "Black";
    SBDebugger.SBDebug.Break(122);
    SBDebugger.SBDebug.Break(123);
    GraphicsWindow.DrawText(5, 5, "Blocks:");
    SBDebugger.SBDebug.Break(124);
    // Block buttons sit in two 100-pixel columns at x=5 and x=115 and two rows at y=30 and y=60.
    // Each is tinted with a colour for its block type.
    colorareabtn = Controls.AddButton("Colorarea", 5, 30);
    SBDebugger.SBDebug.Break(125);
    Controls.SetSize(colorareabtn, 100, 25);
    SBDebugger.SBDebug.Break(126);
    LitDev.LDShapes.BrushColour(colorareabtn, "CornflowerBlue");
    SBDebugger.SBDebug.Break(127);
    SBDebugger.SBDebug.Break(128);
    wallbtn = Controls.AddButton("Wall", 115, 30);
    SBDebugger.SBDebug.Break(129);
    LitDev.LDShapes.BrushColour(wallbtn, "#3e3e3e");
    SBDebugger.SBDebug.Break(130);
    Controls.SetSize(wallbtn, 100, 25);
    SBDebugger.SBDebug.Break(131);
    SBDebugger.SBDebug.Break(132);
    startareabtn = Controls.AddButton("Startblock", 5, 60);
    SBDebugger.SBDebug.Break(133);
    Controls.SetSize(startareabtn, 100, 25);
    SBDebugger.SBDebug.Break(134);
    LitDev.LDShapes.BrushColour(startareabtn, "Orange");
    SBDebugger.SBDebug.Break(135);
    SBDebugger.SBDebug.Break(136);
    emptycubebtn = Controls.AddButton("Emptyblock", 115, 60);
    SBDebugger.SBDebug.Break(137);
    LitDev.LDShapes.BrushColour(emptycubebtn, "LightGray");
    SBDebugger.SBDebug.Break(138);
    Controls.SetSize(emptycubebtn, 100, 25);
    SBDebugger.SBDebug.Break(139);
    SBDebugger.SBDebug.Break(140);
    // The Load/Save group fills the right side from x=405 to x=595. The 70-pixel Save button plus
    // the 25-pixel FS button at x=570 make the same 95-pixel width as the buttons above them.
    GraphicsWindow.DrawText(405, 5, "Load / Save:");
    SBDebugger.SBDebug.Break(141);
    newbtn = Controls.AddButton("Neu", 405, 25);
    SBDebugger.SBDebug.Break(142);
    Controls.SetSize(newbtn, 95, 25);
    SBDebugger.SBDebug.Break(143);
    SBDebugger.SBDebug.Break(144);
    loadbtn = Controls.AddButton("Load", 500, 25);
    SBDebugger.SBDebug.Break(145);
    Controls.SetSize(loadbtn, 95, 25);
    SBDebugger.SBDebug.Break(146);
    SBDebugger.SBDebug.Break(147);
    savebtn = Controls.AddButton("Save", 500, 60);
    SBDebugger.SBDebug.Break(148);
    Controls.SetSize(savebtn, 70, 25);
    SBDebugger.SBDebug.Break(149);
    SBDebugger.SBDebug.Break(150);
    quicksavebtn = Controls.AddButton("FS", 570, 60);
    SBDebugger.SBDebug.Break(151);
    Controls.SetSize(quicksavebtn, 25, 25);
    SBDebugger.SBDebug.Break(152);
    LitDev.LDDialogs.ToolTip(quicksavebtn, "Fast save");
    SBDebugger.SBDebug.Break(153);
    SBDebugger.SBDebug.Break(154);
    SBDebugger.SBDebug.Break(155);
    SBDebugger.SBDebug.Break(156);
    SBDebugger.SBDebug.Break(157);
    savetestbtn = Controls.AddButton("Test Level", 405, 60);
    SBDebugger.SBDebug.Break(158);
    Controls.SetSize(savetestbtn, 95, 25);
    SBDebugger.SBDebug.Break(159);
    SBDebugger.SBDebug.Break(160);
    GraphicsWindow.DrawText(235, 5, "Levelnumber:");
    SBDebugger.SBDebug.Break(161);
    SBDebugger.SBDebug.Break(162);
    // Stores value 1 at index 1, so the combo box starts with one entry, "1".
    levelnrlist = Primitive.SetArrayValue(1, levelnrlist, 1);
    SBDebugger.SBDebug.Break(163);
    SBDebugger.SBDebug.Break(164);
    // 65 is the combo box width and 100 its drop-down height; it is then moved next to the
    // "Levelnumber:" label drawn at x=235.
    levelnrbox = LitDev.LDControls.AddComboBox(levelnrlist, 65, 100);
    SBDebugger.SBDebug.Break(165);
    Controls.Move(levelnrbox, 320, 5);
    SBDebugger.SBDebug.Break(166);
    // cmbboxchange runs whenever the selected level entry changes.
    LitDev.LDControls.ComboBoxItemChanged += new SmallBasicCallback(cmbboxchange);
    SBDebugger.SBDebug.Break(167);
    SBDebugger.SBDebug.Break(168);
    movedownlevelbtn = Controls.AddButton("▼", 235, 31);
    SBDebugger.SBDebug.Break(169);
    Controls.SetSize(movedownlevelbtn, 30, 25);
    SBDebugger.SBDebug.Break(170);
    LitDev.LDDialogs.ToolTip(movedownlevelbtn, "Move level down");
    SBDebugger.SBDebug.Break(171);
    SBDebugger.SBDebug.Break(172);
    moveuplevelbtn = Controls.AddButton("▲", 265, 31);
    SBDebugger.SBDebug.Break(173);
    Controls.SetSize(moveuplevelbtn, 30, 25);
    SBDebugger.SBDebug.Break(174);
    LitDev.LDDialogs.ToolTip(moveuplevelbtn, "Move level up");
    SBDebugger.SBDebug.Break(175);
    SBDebugger.SBDebug.Break(176);
    insertlevelbtn = Controls.AddButton("+", 325, 31);
    SBDebugger.SBDebug.Break(177);
    Controls.SetSize(insertlevelbtn, 30, 25);
    SBDebugger.SBDebug.Break(178);
    LitDev.LDDialogs.ToolTip(insertlevelbtn, "Add Level");
    SBDebugger.SBDebug.Break(179);
    SBDebugger.SBDebug.Break(180);
    deleteselectedlevelbtn = Controls.AddButton("-", 355, 31);
    SBDebugger.SBDebug.Break(181);
    Controls.SetSize(deleteselectedlevelbtn, 30, 25);
    SBDebugger.SBDebug.Break(182);
    LitDev.LDDialogs.ToolTip(deleteselectedlevelbtn, "Delete selected level");
    SBDebugger.SBDebug.Break(183);
    SBDebugger.SBDebug.Break(184);
    deleteallbtn = Controls.AddButton("Delete all blocks", 235, 60);
    SBDebugger.SBDebug.Break(185);
    Controls.SetSize(deleteallbtn, 150, 25);
    SBDebugger.SBDebug.Break(186);
    SBDebugger.SBDebug.Break(187);
    // These two buttons have no caption and show an icon loaded from the program's folder instead.
    aboutbtn = Controls.AddButton("", 610, 25);
    SBDebugger.SBDebug.Break(188);
    LitDev.LDShapes.SetImage(aboutbtn, Program.Directory + "\\Info.ico");
    SBDebugger.SBDebug.Break(189);
    Controls.SetSize(aboutbtn, 25, 25);
    SBDebugger.SBDebug.Break(190);
    SBDebugger.SBDebug.Break(191);
    helpbtn = Controls.AddButton("", 610, 60);
    SBDebugger.SBDebug.Break(192);
    LitDev.LDShapes.SetImage(helpbtn, Program.Directory + "\\Help.ico");
    SBDebugger.SBDebug.Break(193);
    Controls.SetSize(helpbtn, 25, 25);
    SBDebugger.SBDebug.Break(194);
    SBDebugger.SBDebug.Break(195);
    // Every button above reports to this one callback, so the handle fields assigned in this
    // method are what tell the buttons apart.
    Controls.ButtonClicked += new SmallBasicCallback(btnclick);
    SBDebugger.SBDebug.Break(196);
    SBDebugger.SBDebug.Break(197);
    // The frame is 4 pixels wider and taller than a 100x25 block button. Moved to (3,28), it spans
    // x 3–107 and y 28–57, surrounding the Colorarea button at (5,30) by 2 pixels on each side.
    selectshape = Shapes.AddRectangle(104, 29);
    SBDebugger.SBDebug.Break(198);
    LitDev.LDShapes.PenColour(selectshape, "Red");
    SBDebugger.SBDebug.Break(199);
    LitDev.LDShapes.PenWidth(selectshape, 2);
    SBDebugger.SBDebug.Break(200);
    LitDev.LDShapes.BrushColour(selectshape, "Transparent");
    SBDebugger.SBDebug.Break(201);
    // A Z index of -1 puts the frame beneath shapes with a higher Z index.
    LitDev.LDShapes.ZIndex(selectshape, (-1));
    SBDebugger.SBDebug.Break(202);
    Shapes.Move(selectshape, 3, 28);
    SBDebugger.SBDebug.Break(203);
    SBDebugger.SBDebug.Break(204);
    // The toolbar's lowest buttons end at y=85, so the line at y=95 separates them from the area
    // below. It runs to x=800, past the 640-pixel window width, so it spans the whole width.
    GraphicsWindow.DrawLine(0, 95, 800, 95);
    SBDebugger.SBDebug.Break(205);
}
}
