/*
 * Drives Form1 end to end, as a user would, through the settings page and the shortcut it
 * registers. The constructor stores a default set of settings before each test, and Dispose
 * disposes every form left open. Helpers raise Control's protected On* methods by reflection, and
 * send key-down messages straight to HotKeyController's filter. Tests run one at a time because
 * they share the static settings, hotkey controller, clipboard and Application.OpenForms.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HotKeysExample;
using LibHotKeys;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasyShot.Tests
{
    /// <summary>
    /// The jobs, each through Form1 as Program starts it: the settings page inside it and the
    /// shortcut that it registers, pressed through the hotkey controller's message filter.
    /// </summary>
    public class JobTests : IDisposable
    {
        private const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own empty folder, and Saved
        /// sees only files that this test wrote.
        /// </summary>
        private readonly string pictures = Path.Combine(Path.GetTempPath(), "EasyShotTests", Guid.NewGuid().ToString("N"));

        private Form1 form;

        /// <summary>
        /// Runs before each test. The stored defaults are: no modifier, key F, start with Windows
        /// off, Auto Copy off and Auto Save on. So pressing F opens the capture form and a drag
        /// writes a PNG with no dialog.
        /// </summary>
        public JobTests()
        {
            // Points the pictures folder at the fresh directory that Saved checks, before any
            // Form1 asks for it.
            Environment.SetEnvironmentVariable("XDG_PICTURES_DIR", pictures);
            Store("None", "F", false, false, true);
            // The Run key that every Windows has, as stubs/start creates it for the program.
            Registry.CurrentUser.CreateSubKey(RunKey).Dispose();
        }

        /// <summary>
        /// OpenForms is copied to a list first, so the loop doesn't walk a collection that the
        /// disposals change.
        /// </summary>
        public void Dispose()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Dispose();
        }

        /// <summary>
        /// Writes all five values and saves them, so the next Form1 and its settings page read them
        /// from the store.
        /// </summary>
        private static void Store(string mod, string key, bool sww, bool autoCopy, bool autoSave)
        {
            Properties.Settings.Default.MOD = mod;
            Properties.Settings.Default.Key = key;
            Properties.Settings.Default.SWW = sww;
            Properties.Settings.Default.AutoCopy = autoCopy;
            Properties.Settings.Default.AutoSave = autoSave;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The controller is one per process and RegisterHotKey throws when the purpose exists, so
        /// the previous test's registration is removed first. Removing a purpose that is absent
        /// does nothing.
        /// </summary>
        private static Form1 NewForm1()
        {
            HotKeyController.Instance.UnRegisterHotKey(ApplicationStrings.ActivateMainForm);
            return new Form1();
        }

        private void Start()
        {
            form = NewForm1();
            // Lets pending window messages run after Show, before the test inspects controls.
            Application.DoEvents();
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches nested controls by Name. Single throws when a name matches none or several.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // The method is looked up on Control, but Invoke dispatches virtually, so a form's
            // override runs.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>Raises what a left click on the control raises.</summary>
        private void Click(string name)
        {
            // Both are raised because a handler may listen to either Click or MouseClick.
            Raise(Find<Control>(name), "OnClick", EventArgs.Empty);
            Raise(Find<Control>(name), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        private void Type(Keys keys)
        {
            Raise(Find<TextBox>("textBox1"), "OnKeyDown", new KeyEventArgs(keys));
        }

        /// <summary>Presses keys as the message filter sees them; returns the capture form that opened, if any.</summary>
        private static Form Press(Keys key)
        {
            // 0x100 is the filter's key-down message. The filter masks WParam to the key code and
            // ORs in Control.ModifierKeys, the real keyboard state. For example, with Shift+G
            // stored, Press(Keys.G) gives G | None = G, which doesn't match.
            Message m = Message.Create(IntPtr.Zero, 0x100, (IntPtr)key, IntPtr.Zero);
            HotKeyController.Instance.PreFilterMessage(ref m);
            Application.DoEvents();
            // Only the capture form sets TopMost, so null means no shortcut fired.
            return Application.OpenForms.Cast<Form>().SingleOrDefault(f => f.TopMost);
        }

        private static void Drag(Form capture, Point from, Point to)
        {
            // One move with the left button sets the selection. The up event then cuts, delivers
            // and closes.
            Raise(capture, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            Raise(capture, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            Raise(capture, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            Application.DoEvents();
        }

        private string[] Saved()
        {
            // Deliver creates the folder only on an Auto Save, so it may not exist.
            return Directory.Exists(pictures) ? Directory.GetFiles(pictures) : new string[0];
        }

        [Fact]
        public void StartShowsTheSettingsPageInTheVersionedWindowAndClosingEndsTheProgram()
        {
            Start();
            Assert.True(form.Visible);
            Assert.Contains(PublicSettings.Versions, form.Text);
            settings page = form.Controls.OfType<settings>().Single();
            Assert.False(page.TopLevel);
            Assert.True(page.Visible);

            bool stillRunning = false;
            // A safety net: if Run still loops after 5 seconds, the timer flags it and ends the
            // loop.
            System.Windows.Forms.Timer limit = new System.Windows.Forms.Timer { Interval = 5000 };
            limit.Tick += (sender, e) =>
            {
                stillRunning = true;
                Application.ExitThread();
            };
            limit.Start();
            // Closing runs OnFormClosed, whose Application.Exit must make the following Run
            // return.
            form.Close();
            // Program.Main's loop, which ends only when the closed window calls Application.Exit.
            Application.Run();
            limit.Dispose();
            Assert.False(stillRunning);
        }

        [Fact]
        public void FirstStartLeavesTheDefaultsForTheNextStart()
        {
            // A first start: no user.config holds a value yet.
            string data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Deleting this test host's stored user.config simulates a first start. Reload then
            // falls back to the defaults.
            foreach (string file in Directory.GetFiles(data, "user.config", SearchOption.AllDirectories).Where(f => f.Contains("EasyShot.Tests")))
            {
                File.Delete(file);
            }
            Properties.Settings.Default.Reload();
            Start();
            // Reads back what the start left in the store. That must be the defaults, Control and
            // F, not blank text.
            Properties.Settings.Default.Reload();
            Assert.Equal("Control", Properties.Settings.Default.MOD);
            Assert.Equal("F", Properties.Settings.Default.Key);
        }

        [Fact]
        public void SettingsPageShowsTheStoredValues()
        {
            Store("None", "F", true, false, true);
            Start();
            // The test expects the modifier followed by a space and the key, with None shown as
            // empty text: " F". With Shift, it is "Shift G".
            Assert.Equal(" F", Find<TextBox>("textBox1").Text);
            Assert.True(Find<CheckBox>("Startup").Checked);
            Assert.True(Find<CheckBox>("AutoSaveCheckBox").Checked);
            Assert.False(Find<CheckBox>("AutoCopyCheckBox").Checked);
        }

        [Fact]
        public void AutoCopyAndAutoSaveClicksAreStoredAtOnce()
        {
            Start();
            // Each click flips a stored default. Reload proves the clicks were saved without
            // pressing Save.
            Click("AutoCopyCheckBox");
            Click("AutoSaveCheckBox");
            Properties.Settings.Default.Reload();
            Assert.True(Properties.Settings.Default.AutoCopy);
            Assert.False(Properties.Settings.Default.AutoSave);
        }

        [Fact]
        public void ChangedShortcutIsStoredAndTakesTheCaptureInsteadOfTheOldOne()
        {
            Start();
            // The box hasn't been clicked yet, so the test expects this key to be ignored and F to
            // stay stored and working.
            Type(Keys.G);
            Click("SaveAndExt");
            Assert.Equal(" F", Find<TextBox>("textBox1").Text);
            Assert.Equal("F", Properties.Settings.Default.Key);
            Press(Keys.F).Dispose();

            Click("textBox1");
            Type(Keys.Shift | Keys.G);
            Assert.Equal("Shift G", Find<TextBox>("textBox1").Text);
            Click("SaveAndExt");
            Assert.Equal("Success", Find<Label>("SaveAndExt").Text);
            // SpinUntil pumps messages so the page's reset to "Save" can happen within 5 seconds.
            SpinWait.SpinUntil(() => { Application.DoEvents(); return Find<Label>("SaveAndExt").Text == "Save"; }, 5000);
            Assert.Equal("Save", Find<Label>("SaveAndExt").Text);
            Assert.Equal("Shift", Properties.Settings.Default.MOD);
            Assert.Equal("G", Properties.Settings.Default.Key);
            // F was replaced, and G alone doesn't match Shift+G, so neither opens a capture.
            Assert.Null(Press(Keys.F));
            Assert.Null(Press(Keys.G));

            Type(Keys.Control | Keys.Shift | Keys.Alt | Keys.G);
            Click("SaveAndExt");
            // Parsed before comparing, since a combination is stored as the Keys name of its
            // flags.
            Assert.Equal(Keys.Control | Keys.Shift | Keys.Alt, (Keys)Enum.Parse(typeof(Keys), Properties.Settings.Default.MOD));

            Type(Keys.H);
            Click("SaveAndExt");
            Assert.Equal("None", Properties.Settings.Default.MOD);
            Assert.Null(Press(Keys.F));
            // H with no modifier stores "None", so a bare H now opens the capture and F doesn't.
            Assert.NotNull(Press(Keys.H));
        }

        [Fact]
        public void StartWithWindowsWritesAndRemovesTheRunValue()
        {
            Start();
            Click("Startup");
            Click("SaveAndExt");
            Assert.Equal(Application.ExecutablePath, Registry.CurrentUser.OpenSubKey(RunKey).GetValue("EasyShot"));
            Assert.True(Properties.Settings.Default.SWW);

            Click("Startup");
            Click("SaveAndExt");
            Assert.Null(Registry.CurrentUser.OpenSubKey(RunKey).GetValue("EasyShot"));
            Assert.False(Properties.Settings.Default.SWW);
        }

        [Fact]
        public void AutoSaveWritesTheDraggedPartOfTheScreenToPictures()
        {
            Start();
            Bitmap screen = new Bitmap(400, 300);
            // A reference shot of the top-left 400×300 pixels, which the cut-out must match.
            using (Graphics g = Graphics.FromImage(screen)) g.CopyFromScreen(0, 0, 0, 0, screen.Size);
            Clipboard.Clear();

            Form capture = Press(Keys.F);
            // A backwards drag. Min and max give left-top-right-bottom (100, 50, 300, 200), so a
            // 200×150 cut at (100, 50).
            Drag(capture, new Point(300, 200), new Point(100, 50));

            Assert.True(capture.IsDisposed);
            Assert.False(Clipboard.ContainsImage());
            using (Bitmap saved = new Bitmap(Saved().Single()))
            {
                Assert.Equal(new Size(200, 150), saved.Size);
                // Every seventh pixel of the saved file is compared with the reference at the same
                // offset.
                for (int x = 0; x < 200; x += 7)
                    for (int y = 0; y < 150; y += 7)
                        Assert.Equal(screen.GetPixel(100 + x, 50 + y), saved.GetPixel(x, y));
            }
        }

        [Fact]
        public void AutoCopyPutsTheCutOutOnTheClipboard()
        {
            // Auto Save stays on so no Save As dialog blocks the drag.
            Store("None", "F", false, true, true);
            Start();
            Clipboard.Clear();
            Drag(Press(Keys.F), new Point(10, 10), new Point(60, 40));
            Assert.True(Clipboard.ContainsImage());
        }

        [Fact]
        public void WithoutAutoSaveTheSaveAsDialogSavesOrCancels()
        {
            Store("None", "F", false, false, false);
            Start();
            string chosen = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            // Cancel comes first, so the file can only exist after the save round.
            foreach (bool save in new[] { false, true })
            {
                // ShowDialog blocks inside MouseUp, so the timer answers the dialog from within
                // its modal loop. It fills the name box, whose text ends in .png, and clicks Save
                // or Cancel.
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
                answer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Save As");
                    if (dialog == null) return;
                    answer.Stop();
                    dialog.Controls.OfType<ComboBox>().Single(c => c.Text.EndsWith(".png")).Text = chosen;
                    dialog.Controls.OfType<Button>().Single(b => b.Text == (save ? "Save" : "Cancel")).PerformClick();
                };
                answer.Start();
                Drag(Press(Keys.F), new Point(10, 10), new Point(60, 40));
                Assert.Equal(save, File.Exists(chosen));
            }
            // With Auto Save off, nothing reaches the pictures folder.
            Assert.Empty(Saved());
        }

        [Fact]
        public void EscapeOrAClickWithoutADragTakesNothing()
        {
            Start();
            Form capture = Press(Keys.F);
            Raise(capture, "OnKeyDown", new KeyEventArgs(Keys.Escape));
            Assert.True(capture.IsDisposed);

            capture = Press(Keys.F);
            // A zero-size drag gives an empty selection, so the form closes without delivering
            // anything.
            Drag(capture, new Point(50, 50), new Point(50, 50));
            Assert.True(capture.IsDisposed);
            Assert.Empty(Saved());
        }
    }
}
