// Stand-in for the Small Basic runtime (Microsoft.SmallBasic.Library): only the members that the
// editor calls, written from its callers, on Windows Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Stubs;

namespace Microsoft.SmallBasic.Library
{
    public delegate void SmallBasicCallback();

    /// <summary>The one value type: a text that counts as a number when it is one.</summary>
    public struct Primitive
    {
        readonly string text;

        public Primitive(string text) { this.text = text; }

        public string Text => text ?? "";

        public static implicit operator Primitive(string text) => new Primitive(text);
        public static implicit operator Primitive(int number) => FromNumber(number);
        public static implicit operator Primitive(double number) => FromNumber((decimal)number);
        public static implicit operator Primitive(bool value) => value ? "True" : "False";

        public override string ToString() => Text;

        internal static Primitive FromNumber(decimal number) =>
            number.ToString("0.############################", CultureInfo.InvariantCulture);

        internal bool IsNumber => TryNumber(out _);

        bool TryNumber(out decimal number) => decimal.TryParse(Text,
            NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number);

        internal decimal Number => TryNumber(out decimal number) ? number : 0;

        public static Primitive operator +(Primitive a, Primitive b) =>
            a.IsNumber && b.IsNumber ? FromNumber(a.Number + b.Number) : a.Text + b.Text;
        public static Primitive operator -(Primitive a, Primitive b) => FromNumber(a.Number - b.Number);
        public static Primitive operator *(Primitive a, Primitive b) => FromNumber(a.Number * b.Number);
        public static Primitive operator /(Primitive a, Primitive b) => b.Number == 0 ? 0 : FromNumber(a.Number / b.Number);
        public static Primitive operator -(Primitive a) => FromNumber(-a.Number);

        public static Primitive operator ==(Primitive a, Primitive b) =>
            a.IsNumber && b.IsNumber ? a.Number == b.Number : a.Text == b.Text;
        public static Primitive operator !=(Primitive a, Primitive b) => !ConvertToBoolean(a == b);
        public static Primitive operator <(Primitive a, Primitive b) => a.Number < b.Number;
        public static Primitive operator >(Primitive a, Primitive b) => a.Number > b.Number;
        public static Primitive operator <=(Primitive a, Primitive b) => a.Number <= b.Number;
        public static Primitive operator >=(Primitive a, Primitive b) => a.Number >= b.Number;

        public static Primitive op_And(Primitive a, Primitive b) => ConvertToBoolean(a) && ConvertToBoolean(b);
        public static Primitive op_Or(Primitive a, Primitive b) => ConvertToBoolean(a) || ConvertToBoolean(b);

        public static bool ConvertToBoolean(Primitive value) =>
            string.Equals(value.Text, "True", StringComparison.OrdinalIgnoreCase);

        public override bool Equals(object other) => other is Primitive p && ConvertToBoolean(this == p);
        public override int GetHashCode() => Text.GetHashCode();

        // Arrays are texts of "key=value;" entries; '\' escapes '=', ';' and '\' inside keys and values.
        internal static List<KeyValuePair<string, string>> Entries(Primitive array)
        {
            var entries = new List<KeyValuePair<string, string>>();
            var part = new StringBuilder();
            string key = null;
            string text = array.Text;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length) part.Append(text[++i]);
                else if (c == '=' && key == null) { key = part.ToString(); part.Clear(); }
                else if (c == ';' && key != null)
                {
                    entries.Add(new KeyValuePair<string, string>(key, part.ToString()));
                    key = null;
                    part.Clear();
                }
                else part.Append(c);
            }
            if (key != null) entries.Add(new KeyValuePair<string, string>(key, part.ToString()));
            return entries;
        }

        static string Escape(string text) => text.Replace("\\", "\\\\").Replace("=", "\\=").Replace(";", "\\;");

        public static Primitive GetArrayValue(Primitive array, Primitive key) =>
            Entries(array).FirstOrDefault(e => e.Key == key.Text).Value ?? "";

        public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive key)
        {
            var entries = Entries(array);
            int index = entries.FindIndex(e => e.Key == key.Text);
            var entry = new KeyValuePair<string, string>(key.Text, value.Text);
            if (value.Text == "") { if (index >= 0) entries.RemoveAt(index); }
            else if (index >= 0) entries[index] = entry;
            else entries.Add(entry);
            return string.Concat(entries.Select(e => Escape(e.Key) + "=" + Escape(e.Value) + ";"));
        }
    }

    public static class Array
    {
        public static Primitive GetItemCount(Primitive array) => Primitive.Entries(array).Count;
    }

    public static class Text
    {
        public static Primitive GetCharacter(Primitive code) => ((char)(int)code.Number).ToString();

        public static Primitive GetSubText(Primitive text, Primitive start, Primitive length)
        {
            int from = (int)start.Number - 1, count = (int)length.Number;
            if (from < 0 || from >= text.Text.Length || count <= 0) return "";
            return text.Text.Substring(from, Math.Min(count, text.Text.Length - from));
        }

        public static Primitive EndsWith(Primitive text, Primitive end) => text.Text.EndsWith(end.Text, StringComparison.Ordinal);
    }

    public static class File
    {
        internal static string[] Lines(Primitive path) =>
            System.IO.File.Exists(Host.LocalPath(path)) ? System.IO.File.ReadAllLines(Host.LocalPath(path)) : new string[0];

        public static Primitive ReadContents(Primitive path) =>
            System.IO.File.Exists(Host.LocalPath(path)) ? System.IO.File.ReadAllText(Host.LocalPath(path)) : "";

        public static Primitive ReadLine(Primitive path, Primitive line)
        {
            string[] lines = Lines(path);
            int n = (int)line.Number;
            return n >= 1 && n <= lines.Length ? lines[n - 1] : "";
        }

        public static Primitive WriteLine(Primitive path, Primitive line, Primitive text) => Try(() =>
        {
            var lines = Lines(path).ToList();
            int n = (int)line.Number;
            if (n >= 1 && n <= lines.Count) lines[n - 1] = text.Text;
            else lines.Add(text.Text);
            System.IO.File.WriteAllLines(Host.LocalPath(path), lines);
        });

        public static Primitive WriteContents(Primitive path, Primitive contents) =>
            Try(() => System.IO.File.WriteAllText(Host.LocalPath(path), contents.Text));

        public static Primitive DeleteFile(Primitive path) => Try(() => System.IO.File.Delete(Host.LocalPath(path)));

        static Primitive Try(Action action)
        {
            try { action(); }
            catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException) { return "FAILED"; }
            return "SUCCESS";
        }
    }

    public static class Program
    {
        public static Primitive Directory => AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');

        public static void Delay(Primitive milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds((double)milliseconds.Number);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }

    public static class GraphicsWindow
    {
        static Window Current => Host.Current;

        public static Primitive Width { set => Current.ClientSize = new Size((int)value.Number, Current.ClientSize.Height); }
        public static Primitive Height { set => Current.ClientSize = new Size(Current.ClientSize.Width, (int)value.Number); }
        public static Primitive Title { set => Current.Text = value.Text; }

        public static Primitive CanResize
        {
            set
            {
                if (Current.FormBorderStyle == FormBorderStyle.None) return;
                bool resize = Primitive.ConvertToBoolean(value) || value.Number == 1;
                Size size = Current.ClientSize;
                Current.FormBorderStyle = resize ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
                Current.MaximizeBox = resize;
                Current.ClientSize = size;
            }
        }

        public static Primitive BackgroundColor
        {
            set
            {
                Current.BackColor = Host.ColorOf(value);
                Current.Invalidate();
            }
        }

        public static Primitive PenColor { set => Current.PenColor = value.Text; }
        public static Primitive PenWidth { set => Current.PenWidth = (float)value.Number; }
        public static Primitive BrushColor { set => Current.BrushColor = value.Text; }
        public static Primitive FontName { set => Current.FontName = value.Text; }
        public static Primitive FontSize { set => Current.FontSize = (float)value.Number; }
        public static Primitive FontBold { set => Current.FontBold = Primitive.ConvertToBoolean(value); }

        public static void Show()
        {
            Current.Show();
            Current.Update();
        }
        public static void Hide() => Current.Hide();

        public static void DrawText(Primitive x, Primitive y, Primitive text) => DrawBoundText(x, y, 0, text);

        public static void DrawBoundText(Primitive x, Primitive y, Primitive width, Primitive text)
        {
            Window window = Current;
            Font font = window.CurrentFont();
            Color color = Host.ColorOf(window.BrushColor);
            var place = new RectangleF((float)x.Number, (float)y.Number,
                width.Number > 0 ? (float)width.Number : 10000, 10000);
            window.Draw(g => { using (var brush = new SolidBrush(color)) g.DrawString(text.Text, font, brush, place); });
        }

        public static void DrawLine(Primitive x1, Primitive y1, Primitive x2, Primitive y2)
        {
            Window window = Current;
            Color color = Host.ColorOf(window.PenColor);
            float width = window.PenWidth;
            window.Draw(g =>
            {
                using (var pen = new Pen(color, width))
                    g.DrawLine(pen, (float)x1.Number, (float)y1.Number, (float)x2.Number, (float)y2.Number);
            });
        }

        public static void DrawImage(Primitive path, Primitive x, Primitive y)
        {
            Image image = Host.LoadImage(path);
            if (image != null) Current.Draw(g => g.DrawImage(image, (float)x.Number, (float)y.Number, image.Width, image.Height));
        }
    }

    public static class Shapes
    {
        public static Primitive AddText(Primitive text)
        {
            Window window = Host.Current;
            var label = new Label
            {
                Text = text.Text, AutoSize = true, BackColor = Color.Transparent,
                Font = window.CurrentFont(), ForeColor = Host.ColorOf(window.BrushColor)
            };
            return window.AddControl("Text", label);
        }

        public static Primitive AddRectangle(Primitive width, Primitive height)
        {
            Window window = Host.Current;
            var shape = new Shape
            {
                Bounds = new RectangleF(0, 0, (float)width.Number, (float)height.Number),
                Fill = Host.ColorOf(window.BrushColor), Pen = Host.ColorOf(window.PenColor), PenWidth = window.PenWidth
            };
            return window.AddShape(shape);
        }

        public static void Move(Primitive name, Primitive x, Primitive y)
        {
            var point = new PointF((float)x.Number, (float)y.Number);
            if (Host.Find(name, out Window window) is Shape shape)
            {
                shape.Bounds.Location = point;
                window.Invalidate();
            }
            else if (Host.Find(name, out window) is Control control)
                control.Location = Point.Round(point);
        }

        public static void SetText(Primitive name, Primitive text)
        {
            if (Host.Find(name, out _) is Control control)
            {
                control.Text = text.Text;
                control.Update();
            }
        }
    }

    public static class Controls
    {
        public static event SmallBasicCallback ButtonClicked;

        public static Primitive LastClickedButton { get; private set; } = "";

        public static Primitive AddButton(Primitive caption, Primitive left, Primitive top)
        {
            Window window = Host.Current;
            var button = new Button
            {
                Text = caption.Text, Location = new Point((int)left.Number, (int)top.Number), AutoSize = true,
                Font = window.CurrentFont(), ForeColor = Host.ColorOf(window.BrushColor), UseVisualStyleBackColor = false
            };
            Primitive name = window.AddControl("Button", button);
            button.Click += (sender, e) =>
            {
                LastClickedButton = name;
                ButtonClicked?.Invoke();
            };
            return name;
        }

        public static void SetSize(Primitive name, Primitive width, Primitive height)
        {
            if (Host.Find(name, out _) is Control control)
            {
                control.AutoSize = false;
                control.Size = new Size((int)width.Number, (int)height.Number);
            }
        }

        public static void Move(Primitive name, Primitive left, Primitive top) => Shapes.Move(name, left, top);
    }

    public static class Mouse
    {
        public static Primitive IsLeftButtonDown => (Control.MouseButtons & MouseButtons.Left) != 0;
        public static Primitive IsRightButtonDown => (Control.MouseButtons & MouseButtons.Right) != 0;
    }

    public static class TextWindow
    {
        // No text window is ever shown by this program, so there is nothing to wait for.
        public static void PauseIfVisible() { }
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        public static void BeginProgram() { }

        /// <summary>Keeps the windows answering until a window that ends the program is closed.</summary>
        public static void EndProgram()
        {
            if (Host.Windows.Any(w => w.ExitOnClose && !w.IsDisposed)) Application.Run();
        }
    }
}
