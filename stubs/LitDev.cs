// Stand-in for the LitDev extension of Small Basic: only the members that the editor calls,
// written from its callers, on Windows Forms.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.SmallBasic.Library;
using Stubs;

namespace LitDev
{
    public static class LDWindows
    {
        public static Primitive Create()
        {
            Host.Create();
            return Host.Windows.Count - 1;
        }

        public static Primitive CurrentID { set => Host.CurrentID = (int)value.Number; }

        public static Primitive Active
        {
            set
            {
                int id = (int)value.Number;
                if (id >= 0 && id < Host.Windows.Count) Host.Windows[id].Activate();
            }
        }
    }

    public static class LDGraphicsWindow
    {
        static Window Current => Host.Current;

        public static Primitive Style
        {
            set
            {
                Size size = Current.ClientSize;
                if (value.Number == 0) Current.FormBorderStyle = FormBorderStyle.None;
                Current.ClientSize = size;
            }
        }
        public static Primitive TopMost { set => Current.TopMost = Primitive.ConvertToBoolean(value); }
        public static Primitive Icon { set => Current.Icon = new Icon(Host.LocalPath(value)); }
        public static Primitive ShowInTaskbar { set => Current.ShowInTaskbar = Primitive.ConvertToBoolean(value); }
        public static Primitive ExitOnClose { set => Current.ExitOnClose = Primitive.ConvertToBoolean(value); }
        public static Primitive CancelClose { set => Current.CancelClose = Primitive.ConvertToBoolean(value); }

        // Content keeps its size and place when the window is resized, as Windows Forms does anyway.
        public static Primitive Resize { set { } }

        public static void BackgroundBrush(Primitive brush)
        {
            Current.GradientBackground = Host.BrushColours(brush);
            Current.Invalidate();
        }

        public static void ExitButtonMode(Primitive title, Primitive mode)
        {
            foreach (Window window in Host.Windows.Where(w => w.Text == title.Text))
                window.CloseButtonDisabled = mode.Text == "Disabled";
        }
    }

    public static class LDUtilities
    {
        // The stand-ins show no error dialogs of their own, so these switches change nothing.
        public static Primitive ShowErrors { set { } }
        public static Primitive ShowNoShapeErrors { set { } }
        public static Primitive ShowFileErrors { set { } }

        public static Primitive IsNumber(Primitive text) => text.IsNumber;
    }

    public static class LDShapes
    {
        /// <summary>
        /// Only the colour entries are stored and the direction argument is ignored, unlike LitDev,
        /// where the direction sets which way the gradient runs.
        /// </summary>
        public static Primitive BrushGradient(Primitive colours, Primitive direction) =>
            Host.AddBrush(Primitive.Entries(colours).Select(e => (Primitive)e.Value).ToArray());

        public static void BrushRectangle(Primitive brush, Primitive x, Primitive y, Primitive width, Primitive height)
        {
            Primitive[] colours = Host.BrushColours(brush);
            var area = new RectangleF((float)x.Number, (float)y.Number, (float)width.Number, (float)height.Number);
            if (colours != null) Host.Current.Draw(g => { using (Brush fill = Host.Gradient(colours, area)) g.FillRectangle(fill, area); });
        }

        public static void BrushColour(Primitive name, Primitive colour)
        {
            object item = Host.Find(name, out Window window);
            if (item is Shape shape) shape.Fill = Host.ColorOf(colour);
            else if (item is Control control) control.BackColor = Host.ColorOf(colour);
            window?.Invalidate();
        }

        public static void PenColour(Primitive name, Primitive colour)
        {
            object item = Host.Find(name, out Window window);
            if (item is Shape shape) shape.Pen = Host.ColorOf(colour);
            else if (item is Control control) control.ForeColor = Host.ColorOf(colour);
            window?.Invalidate();
        }

        public static void PenWidth(Primitive name, Primitive width)
        {
            if (Host.Find(name, out Window window) is Shape shape) shape.PenWidth = (float)width.Number;
            window?.Invalidate();
        }

        public static void ZIndex(Primitive name, Primitive z)
        {
            object item = Host.Find(name, out Window window);
            window?.SetZIndex(item, (int)z.Number);
        }

        public static void SetImage(Primitive name, Primitive path)
        {
            if (Host.Find(name, out _) is ButtonBase button) button.Image = Host.LoadImage(path);
        }

        public static void SetProperty(Primitive name, Primitive property, Primitive value)
        {
            if (property.Text == "IsReadOnly" && Host.Find(name, out _) is TextBoxBase box)
                box.ReadOnly = Primitive.ConvertToBoolean(value);
        }
    }

    public static class LDCursors
    {
        public static void Wait() => Host.Current.Cursor = Cursors.WaitCursor;
    }

    public static class LDDialogs
    {
        public static void ToolTip(Primitive name, Primitive text)
        {
            if (!(Host.Find(name, out Window window) is Control control)) return;
            if (window.ToolTip == null) window.ToolTip = new System.Windows.Forms.ToolTip();
            window.ToolTip.SetToolTip(control, text.Text);
        }

        public static Primitive SaveFile(Primitive filter, Primitive folder) => Ask(new SaveFileDialog(), filter, folder);

        public static Primitive OpenFile(Primitive filter, Primitive folder) => Ask(new OpenFileDialog(), filter, folder);

        static Primitive Ask(FileDialog dialog, Primitive filter, Primitive folder)
        {
            using (dialog)
            {
                dialog.Filter = filter.Text;
                if (folder.Text != "") dialog.InitialDirectory = Host.LocalPath(folder);
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
        }
    }

    public static class LDControls
    {
        public static event SmallBasicCallback ComboBoxItemChanged;

        public static Primitive RichTextBoxReadOnly { get; set; } = "False";
        public static Primitive RichTextBoxTextAlignment { get; set; } = "Left";

        public static Primitive AddComboBox(Primitive items, Primitive width, Primitive height)
        {
            var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = (int)width.Number, DropDownHeight = (int)height.Number };
            Fill(box, items);
            if (box.Items.Count > 0) box.SelectedIndex = 0;
            box.SelectedIndexChanged += (sender, e) => { if (box.SelectedIndex >= 0) ComboBoxItemChanged?.Invoke(); };
            return Host.Current.AddControl("ComboBox", box);
        }

        static void Fill(ComboBox box, Primitive items) =>
            box.Items.AddRange(Primitive.Entries(items).Select(e => (object)e.Value).ToArray());

        public static void ComboBoxContent(Primitive name, Primitive items)
        {
            if (!(Host.Find(name, out _) is ComboBox box)) return;
            box.Items.Clear();
            Fill(box, items);
        }

        public static void ComboBoxSelect(Primitive name, Primitive index)
        {
            if (Host.Find(name, out _) is ComboBox box && index.Number >= 0 && index.Number <= box.Items.Count)
                box.SelectedIndex = (int)index.Number - 1;
        }

        public static Primitive ComboBoxGetSelected(Primitive name) =>
            Host.Find(name, out _) is ComboBox box ? box.SelectedIndex + 1 : 0;

        public static Primitive AddRichTextBox(Primitive width, Primitive height)
        {
            var box = new RichTextBox
            {
                Size = new Size((int)width.Number, (int)height.Number),
                ReadOnly = Primitive.ConvertToBoolean(RichTextBoxReadOnly),
                SelectionAlignment = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), RichTextBoxTextAlignment.Text, true)
            };
            return Host.Current.AddControl("RichTextBox", box);
        }

        public static void RichTextBoxSetText(Primitive name, Primitive text, Primitive append)
        {
            if (!(Host.Find(name, out _) is RichTextBox box)) return;
            if (Primitive.ConvertToBoolean(append)) box.AppendText(text.Text);
            else box.Text = text.Text;
        }

        public static void RichTextBoxLoad(Primitive name, Primitive path, Primitive append)
        {
            if (Host.Find(name, out _) is RichTextBox box && System.IO.File.Exists(Host.LocalPath(path)))
                box.LoadFile(Host.LocalPath(path), RichTextBoxStreamType.RichText);
        }

        /// <summary>
        /// The orientation argument is ignored, so the bar always takes the Windows Forms default
        /// horizontal form, unlike LitDev, where orientation can make it vertical.
        /// </summary>
        public static Primitive AddProgressBar(Primitive width, Primitive height, Primitive orientation) =>
            Host.Current.AddControl("ProgressBar", new ProgressBar { Size = new Size((int)width.Number, (int)height.Number), Maximum = 100 });

        public static void ProgressBarValue(Primitive name, Primitive value)
        {
            if (Host.Find(name, out _) is ProgressBar bar)
            {
                bar.Value = (int)Math.Max(0, Math.Min(100, Math.Round(value.Number)));
                bar.Update();
            }
        }
    }

    public static class LDShell
    {
        public static Primitive Version => typeof(LDShell).Assembly.GetName().Version.ToString();
    }

    public static class LDText
    {
        public static Primitive FindAll(Primitive text, Primitive part)
        {
            Primitive places = "";
            int count = 0;
            for (int at = text.Text.IndexOf(part.Text, StringComparison.Ordinal); part.Text != "" && at >= 0;
                 at = text.Text.IndexOf(part.Text, at + 1, StringComparison.Ordinal))
                places = Primitive.SetArrayValue(at + 1, places, ++count);
            return count == 0 ? 0 : places;
        }

        public static Primitive Replace(Primitive text, Primitive old, Primitive replacement) =>
            old.Text == "" ? text : text.Text.Replace(old.Text, replacement.Text);

        public static Primitive Split(Primitive text, Primitive separator)
        {
            Primitive pieces = "";
            string[] parts = text.Text.Split(new[] { separator.Text }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < parts.Length; i++) pieces = Primitive.SetArrayValue(parts[i], pieces, i + 1);
            return pieces;
        }
    }

    public static class LDFile
    {
        public static Primitive Length(Primitive path) => Microsoft.SmallBasic.Library.File.Lines(path).Length;
    }

    public static class LDProcess
    {
        public static Primitive Start(Primitive path, Primitive arguments)
        {
            try
            {
                using (Process process = Process.Start(new ProcessStartInfo(Host.LocalPath(path), arguments.Text) { UseShellExecute = false }))
                    return process.Id;
            }
            catch (Exception) { return -1; }
        }

        public static void Stop(Primitive id)
        {
            if (!id.IsNumber) return;
            try
            {
                using (Process process = Process.GetProcessById((int)id.Number)) process.Kill();
            }
            catch (Exception) { }
        }
    }

    public static class LDMath
    {
        public static Primitive FixDecimal(Primitive value, Primitive places) =>
            Primitive.FromNumber(Math.Round(value.Number, (int)places.Number, MidpointRounding.AwayFromZero));
    }
}
