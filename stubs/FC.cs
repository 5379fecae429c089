// Stand-in for the FC extension of Small Basic: only the members that the editor calls, written
// from its callers, on Windows Forms.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.SmallBasic.Library;
using Stubs;

namespace FC
{
    public static class FCDialogs
    {
        public static Primitive T_PromptDialogTitle { get; set; } = "";
        public static Primitive T_InformationDialogTitle { get; set; } = "";

        /// <summary>A modal prompt with one text line; "" when cancelled or closed.</summary>
        public static Primitive AskForTextLine(Primitive prompt)
        {
            var line = new TextBox { Location = new Point(12, 36), Width = 296 };
            using (Form dialog = Dialog(T_PromptDialogTitle, prompt, line, "OK", "Cancel"))
                return dialog.ShowDialog() == DialogResult.OK ? line.Text : "";
        }

        public static void ShowMessageAsError(Primitive text) => Show(text);
        public static void ShowMessageAsInformation(Primitive text) => Show(text);

        static void Show(Primitive text)
        {
            using (Form dialog = Dialog(T_InformationDialogTitle, text, null, "OK"))
                dialog.ShowDialog();
        }

        static Form Dialog(Primitive title, Primitive text, Control input, params string[] buttons)
        {
            var dialog = new Form
            {
                Text = title.Text, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false,
                ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen, TopMost = true
            };
            // Measured with word breaks at 400 wide, so that a long message wraps onto as many lines as it needs.
            var label = new Label { Text = text.Text, Location = new Point(12, 12), Size = TextRenderer.MeasureText(text.Text, Control.DefaultFont, new Size(400, 0), TextFormatFlags.WordBreak) };
            dialog.Controls.Add(label);
            int top = 24 + label.Height;
            if (input != null)
            {
                input.Top = top;
                dialog.Controls.Add(input);
                top = input.Bottom + 12;
            }
            int width = Math.Max(320, label.Width + 24);
            for (int i = 0; i < buttons.Length; i++)
            {
                var button = new Button { Text = buttons[i], Size = new Size(80, 26), Location = new Point(width - 92 * (buttons.Length - i), top) };
                button.DialogResult = i == 0 ? DialogResult.OK : DialogResult.Cancel;
                dialog.Controls.Add(button);
                if (i == 0) dialog.AcceptButton = button;
                else dialog.CancelButton = button;
            }
            dialog.ClientSize = new Size(width, top + 38);
            return dialog;
        }
    }

    public static class FCControls
    {
        public static Primitive LastEventSource { get; internal set; } = "";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RegisterMouseDownEvent(Primitive shape, Primitive sub)
        {
            if (Host.Find(shape, out _) is Shape target) target.MouseDown = Subroutine(sub);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RegisterMouseMoveEvent(Primitive shape, Primitive sub)
        {
            if (Host.Find(shape, out _) is Shape target) target.MouseMove = Subroutine(sub);
        }

        /// <summary>The program's subroutine of that name (case ignored), in the class that registers it.</summary>
        static SmallBasicCallback Subroutine(Primitive name)
        {
            Type program = new StackFrame(2).GetMethod().DeclaringType;
            MethodInfo method = program.GetMethod(name.Text, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase);
            return method == null ? null : (SmallBasicCallback)Delegate.CreateDelegate(typeof(SmallBasicCallback), method);
        }

        public static Primitive GetBackground(Primitive shape) =>
            Host.Find(shape, out _) is Shape target ? Host.ColorText(target.Fill) : "";
    }
}
