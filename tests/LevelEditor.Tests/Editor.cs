using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LevelEditor.Tests
{
    /// <summary>
    /// Starts the editor from its entry point in a folder and application domain of its own, as a new
    /// program, and acts on it as a user would: answers its dialogs, clicks its buttons, presses the
    /// mouse on its cells (xdotool, on the X display) and reads what its windows show.
    /// </summary>
    public sealed class Editor : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "editor-" + Guid.NewGuid().ToString("N"));
        public readonly string GameFolder;
        public readonly Driver Ui;
        readonly AppDomain domain;
        readonly Thread program;

        public Editor()
        {
            string built = Path.GetDirectoryName(new Uri(typeof(Editor).Assembly.CodeBase).LocalPath);
            GameFolder = Path.Combine(Folder, "game");
            Directory.CreateDirectory(GameFolder);
            foreach (string file in Directory.GetFiles(built).Where(f => f.EndsWith(".ico") ||
                new[] { "LevelEditor.exe", "SmallBasicStubs.dll", "Help.rtf", "GamePath.txt" }.Contains(Path.GetFileName(f))))
                File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            File.Copy(Path.Combine(built, "SB-Maze.exe"), Path.Combine(GameFolder, "SB-Maze.exe"));
            domain = AppDomain.CreateDomain("editor", null, new AppDomainSetup { ApplicationBase = Folder });
            program = new Thread(() => domain.ExecuteAssembly(Path.Combine(Folder, "LevelEditor.exe"))) { IsBackground = true };
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            Ui = (Driver)domain.CreateInstanceFromAndUnwrap(typeof(Driver).Assembly.Location, typeof(Driver).FullName);
        }

        /// <summary>Starts with a playfield of that size, answering both prompts.</summary>
        public static Editor Start(int width = 7, int height = 5)
        {
            var editor = new Editor();
            editor.Answer("Playfieldwidth (5-30):", width.ToString());
            editor.Answer("Playfieldheight (5-30):", height.ToString());
            Wait(() => editor.Ui.Cells(width, height).All(row => row.All(c => c == '.')), "the white grid");
            return editor;
        }

        public static void Wait(Func<bool> condition, string what, int seconds = 20)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.Elapsed.TotalSeconds > seconds) throw new TimeoutException("Waited in vain for " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>Waits for the dialog that shows this text and gives its title.</summary>
        public string Expect(string message)
        {
            string[] dialog = null;
            Wait(() => (dialog = Ui.Dialog()) != null, "a dialog saying " + message);
            Assert.Equal(message, dialog[1]);
            return dialog[0];
        }

        public void Answer(string prompt, string text)
        {
            Expect(prompt);
            Ui.Answer(text);
        }

        /// <summary>Clicks Save or Load and answers the file dialog with that path.</summary>
        public void ChooseFile(string button, string path)
        {
            Ui.Click(button);
            string types = null;
            Wait(() => (types = Ui.FileDialog()) != null, "the file dialog");
            Assert.Contains("Levelfiles|All Files", types);
            Ui.ChooseFile(path);
        }

        /// <summary>Reads the message of the dialog that must come, and presses its OK.</summary>
        public void Confirm(string message)
        {
            Assert.Equal("SB-Maze Level Editor", Expect(message));
            Ui.Press("OK");
            Wait(() => Ui.Dialog()?[1] != message, "the dialog to close");
        }

        public string[] Cells(int width = 7, int height = 5) => Ui.Cells(width, height);

        /// <summary>Waits until the grid shows these rows, one letter a cell (see Driver.Cells).</summary>
        public void ExpectCells(params string[] rows)
        {
            string[] seen = null;
            try { Wait(() => (seen = Cells(rows[0].Length, rows.Length)).SequenceEqual(rows), "the cells", 5); }
            catch (TimeoutException) { Assert.Equal(string.Join("\n", rows), string.Join("\n", seen)); }
        }

        /// <summary>Presses the left (1) or right (3) mouse button on cell x, y of the playfield.</summary>
        public void Press(int x, int y, int button = 1)
        {
            int[] at = Ui.CellOnScreen(x, y);
            Xdotool("mousemove", at[0].ToString(), at[1].ToString(), "click", button.ToString());
            Thread.Sleep(150);
        }

        /// <summary>Holds the left button from cell x1 to cell x2 of row y.</summary>
        public void Drag(int x1, int x2, int y)
        {
            int[] at = Ui.CellOnScreen(x1, y);
            Xdotool("mousemove", at[0].ToString(), at[1].ToString(), "mousedown", "1");
            for (int x = x1 + 1; x <= x2; x++)
            {
                at = Ui.CellOnScreen(x, y);
                Xdotool("mousemove", at[0].ToString(), at[1].ToString());
            }
            Xdotool("mouseup", "1");
            Thread.Sleep(150);
        }

        /// <summary>Picks a tool and paints each cell given as "x,y".</summary>
        public void Paint(string tool, params string[] cells)
        {
            Ui.Click(tool);
            foreach (string cell in cells)
            {
                string[] xy = cell.Split(',');
                Press(int.Parse(xy[0]), int.Parse(xy[1]));
            }
        }

        static void Xdotool(params string[] arguments)
        {
            using (Process tool = Process.Start(new ProcessStartInfo("xdotool", string.Join(" ", arguments)) { UseShellExecute = false }))
                tool.WaitForExit();
        }

        /// <summary>True when the program has ended within that time.</summary>
        public bool Ended(int seconds) => program.Join(seconds * 1000);

        public void Dispose()
        {
            if (program.IsAlive) Ui.CloseAll();
            program.Join(10000);
            foreach (int game in Driver.Games(GameFolder)) Process.GetProcessById(game).Kill();
            try { AppDomain.Unload(domain); } catch (Exception) { }
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>Works inside the editor's application domain, on its windows, through its UI thread.</summary>
    public sealed class Driver : MarshalByRefObject
    {
        Form anchor;

        public override object InitializeLifetimeService() => null;

        T On<T>(Func<T> read)
        {
            Editor.Wait(() => (anchor = anchor ?? Anchor()) != null, "a window");
            return (T)anchor.Invoke(read);
        }

        /// <summary>A graphics window of the program's, to reach its UI thread through.</summary>
        static Form Anchor()
        {
            try { return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated && f.GetType().Name == "Window"); }
            catch (InvalidOperationException) { return null; }
        }

        /// <summary>Does it as the user would, and returns once it is done or waits in a dialog.</summary>
        void Do(Action action)
        {
            On(() => anchor.BeginInvoke(action));
            On(() => 0);
        }

        static Form[] Shown() => Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();

        static Form Modal() => Shown().LastOrDefault(f => f.Modal);

        static Form EditorWindow() => Shown().FirstOrDefault(f => f.Text.StartsWith("SB-Maze Level Editor - "));

        static Form Window(string title) => Application.OpenForms.Cast<Form>().First(f => f.Text == title);

        static Control[] All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();

        /// <summary>The open message or prompt: its title and text; null when there is none.</summary>
        public string[] Dialog() => On(() =>
        {
            Form dialog = Modal();
            if (dialog == null || All(dialog).OfType<ComboBox>().Any()) return null;
            return new[] { dialog.Text, string.Join("\n", All(dialog).OfType<Label>().Select(l => l.Text)) };
        });

        /// <summary>Types the text into the prompt and presses OK.</summary>
        public void Answer(string text) => Do(() =>
        {
            All(Modal()).OfType<TextBox>().Single().Text = text;
            All(Modal()).OfType<Button>().First(b => b.Text == "OK").PerformClick();
        });

        /// <summary>Presses a button of the open dialog.</summary>
        public void Press(string caption) => Do(() => All(Modal()).OfType<Button>().First(b => b.Text == caption).PerformClick());

        /// <summary>The open file dialog's file types; null when there is none.</summary>
        public string FileDialog() => On(() =>
        {
            Form dialog = Modal();
            if (dialog == null || !All(dialog).OfType<ComboBox>().Any()) return null;
            return string.Join("|", All(dialog).OfType<ComboBox>().SelectMany(c => c.Items.Cast<object>()).Select(i => i.ToString()));
        });

        /// <summary>Types the file's name into the file dialog and presses Save or Open (or Cancel when null).</summary>
        public void ChooseFile(string path) => Do(() =>
        {
            Control[] controls = All(Modal());
            if (path == null) { controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick(); return; }
            Label label = controls.OfType<Label>().First(l => l.Text == "File name:");
            controls.OfType<ComboBox>().OrderBy(c => Math.Abs(c.Top - label.Top)).First().Text = path;
            controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        });

        /// <summary>Clicks the button with that caption in whichever window shows it.</summary>
        public void Click(string caption) => Do(() =>
            Shown().Where(f => !f.Modal).SelectMany(All).OfType<Button>().First(b => b.Text == caption && b.Visible).PerformClick());

        /// <summary>Clicks the editor's button at that place of its window (the picture buttons have no caption).</summary>
        public void ClickAt(int x, int y) => Do(() => ((Button)EditorWindow().GetChildAtPoint(new Point(x, y))).PerformClick());

        /// <summary>Picks a level in the level box, as from its list.</summary>
        public void Pick(int level) => Do(() => All(EditorWindow()).OfType<ComboBox>().Single().SelectedIndex = level - 1);

        /// <summary>The level box's items, the selected one in brackets.</summary>
        public string Levels() => On(() =>
        {
            ComboBox box = All(EditorWindow()).OfType<ComboBox>().Single();
            return string.Join(" ", box.Items.Cast<object>().Select((item, i) => i == box.SelectedIndex ? "[" + item + "]" : item.ToString()));
        });

        public string Title() => On(() => EditorWindow()?.Text);

        public bool IsShown(string title) => On(() => Shown().Any(f => f.Text == title));

        /// <summary>What a window shows in its controls: labels, buttons and text boxes, one a line.</summary>
        public string Texts(string title) => On(() => string.Join("\n", All(Window(title)).Select(c => c.Text)));

        public string RichText(string title) => On(() => All(Window(title)).OfType<RichTextBox>().Single().Text);

        public bool IsReadOnly(string title) => On(() => All(Window(title)).OfType<RichTextBox>().Single().ReadOnly);

        public int[] Size(string title) => On(() => new[] { Window(title).ClientSize.Width, Window(title).ClientSize.Height });

        public int[] CellOnScreen(int x, int y) => On(() =>
        {
            Point at = EditorWindow().PointToScreen(new Point(x * 20 + 10, y * 20 + 95));
            return new[] { at.X, at.Y };
        });

        /// <summary>Counts the pixels of a window's area that differ from its background colour.</summary>
        public int Inked(string title, int x, int y, int width, int height) => On(() =>
        {
            Form window = Window(title);
            window.Update();
            using (Bitmap shot = Shot(window, new Rectangle(x, y, width, height)))
                return Enumerable.Range(0, width * height).Count(i => shot.GetPixel(i % width, i / width).ToArgb() != window.BackColor.ToArgb());
        });

        /// <summary>The colour that a window shows at that place, as #RRGGBB.</summary>
        public string Pixel(string title, int x, int y) => On(() =>
        {
            Window(title).Update();
            using (Bitmap shot = Shot(Window(title), new Rectangle(x, y, 1, 1)))
                return ColorTranslator.ToHtml(Color.FromArgb(shot.GetPixel(0, 0).ToArgb() & 0xFFFFFF));
        });

        static Bitmap Shot(Form window, Rectangle area)
        {
            var shot = new Bitmap(area.Width, area.Height);
            using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(window.PointToScreen(area.Location), Point.Empty, area.Size);
            return shot;
        }

        /// <summary>
        /// The playfield as it shows on screen, a row a text and a letter a cell: O colour area,
        /// X wall, S start, _ empty block, . white.
        /// </summary>
        public string[] Cells(int width, int height) => On(() =>
        {
            Form editor = EditorWindow();
            if (editor == null || Modal() != null) return new string[0];
            editor.Update();
            using (Bitmap shot = Shot(editor, new Rectangle(0, 0, 20 * width + 40, 20 * height + 125)))
                return Enumerable.Range(1, height).Select(y => new string(Enumerable.Range(1, width).Select(x =>
                {
                    switch (shot.GetPixel(x * 20 + 10, y * 20 + 95).ToArgb() & 0xFFFFFF)
                    {
                        case 0x6495ED: return 'O';
                        case 0x3E3E3E: return 'X';
                        case 0xFFA500: return 'S';
                        case 0xD3D3D3: return '_';
                        case 0xFFFFFF: return '.';
                        default: return '?';
                    }
                }).ToArray())).ToArray();
        });

        /// <summary>Closes every window as its close button would, the editor's last.</summary>
        public void CloseAll() => Do(() =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).Reverse().ToArray()) form.Close();
            EditorWindow()?.Close();
        });

        public void Close(string title) => Do(() => Window(title).Close());

        /// <summary>The ids of the game processes running from that folder.</summary>
        public static int[] Games(string folder) => Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(id => id.All(char.IsDigit)).Where(id =>
        {
            try { return File.ReadAllText("/proc/" + id + "/cmdline").Contains(Path.Combine(folder, "SB-Maze.exe")); }
            catch (Exception) { return false; }
        }).Select(int.Parse).ToArray();
    }
}
