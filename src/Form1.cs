using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using HotKeysExample;
using LibHotKeys;

namespace EasyShot
{
    /// <summary>
    /// Defines the <see cref="Form1" />, the main window, which holds the settings page
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Defines the Instance, which keeps the main window alive while no Run holds it
        /// </summary>
        public static Form1 Instance;

        private settings SettingsPage;

        /// <summary>
        /// Initializes a new instance of the <see cref="Form1"/> class, registers the stored
        /// shortcut and shows the window.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            Instance = this;
            // Registered as settings' Save does it: a placeholder with no keys, then the stored keys.
            Keys mod = (Keys)Enum.Parse(typeof(Keys), Properties.Settings.Default.MOD);
            Keys key = (Keys)Enum.Parse(typeof(Keys), Properties.Settings.Default.Key);
            HotKeyController.Instance.RegisterHotKey(ApplicationStrings.ActivateMainForm, KeyModifiers.None, Keys.None, SettingsPage.ShowForm);
            HotKeyController.Instance.ReplaceHotKey(ApplicationStrings.ActivateMainForm, mod, key, SettingsPage.ShowForm);
            Show();
        }

        /// <summary>
        /// Ends the program when the main window is closed.
        /// </summary>
        /// <param name="e">The e<see cref="FormClosedEventArgs"/></param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            Application.Exit();
        }

        /// <summary>
        /// Freezes the screen in a capture form, where a drag with the left button selects the
        /// cut-out that is copied and/or saved on release; Esc closes it with nothing taken.
        /// </summary>
        public static void TakeSnippet()
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Bitmap screen = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(screen))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            Form capture = new Form
            {
                BackgroundImage = screen,
                Bounds = bounds,
                Cursor = Cursors.Cross,
                FormBorderStyle = FormBorderStyle.None,
                KeyPreview = true,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                TopMost = true
            };
            Point start = Point.Empty;
            Rectangle selection = Rectangle.Empty;
            capture.MouseDown += (sender, e) => start = e.Location;
            capture.MouseMove += (sender, e) =>
            {
                if (e.Button != MouseButtons.Left) return;
                selection = Selection(start, e.Location, screen.Size);
                capture.Invalidate();
            };
            capture.Paint += (sender, e) =>
            {
                if (selection.Width < 2 || selection.Height < 2) return;
                using (GraphicsPath path = settings.CreatePath(selection, 10))
                using (Pen pen = new Pen(Color.FromArgb(139, 126, 254), 2))
                {
                    e.Graphics.DrawPath(pen, path);
                }
            };
            capture.MouseUp += (sender, e) =>
            {
                if (e.Button != MouseButtons.Left) return;
                selection = Selection(start, e.Location, screen.Size);
                capture.Hide();
                if (selection.Width > 0 && selection.Height > 0)
                {
                    using (Bitmap cut = screen.Clone(selection, screen.PixelFormat))
                    {
                        Deliver(cut);
                    }
                }
                capture.Close();
            };
            capture.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Escape) capture.Close();
            };
            capture.FormClosed += (sender, e) => screen.Dispose();
            capture.Show();
            capture.Activate();
        }

        /// <summary>
        /// The rectangle between the two corners of a drag in any direction, within the screen.
        /// </summary>
        private static Rectangle Selection(Point start, Point end, Size screen)
        {
            Rectangle drag = Rectangle.FromLTRB(Math.Min(start.X, end.X), Math.Min(start.Y, end.Y), Math.Max(start.X, end.X), Math.Max(start.Y, end.Y));
            return Rectangle.Intersect(drag, new Rectangle(Point.Empty, screen));
        }

        /// <summary>
        /// Copies the cut-out to the clipboard when Auto Copy is on, and saves it as PNG: into
        /// Pictures when Auto Save is on, else where a "Save As" dialog says.
        /// </summary>
        private static void Deliver(Bitmap cut)
        {
            if (Properties.Settings.Default.AutoCopy)
            {
                // A copy of its own: under Mono the clipboard reads the image only when it is pasted.
                Clipboard.SetImage(new Bitmap(cut));
            }
            string name = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".png";
            if (Properties.Settings.Default.AutoSave)
            {
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                Directory.CreateDirectory(folder);
                cut.Save(Path.Combine(folder, name), ImageFormat.Png);
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "PNG Image|*.png", FileName = name })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    cut.Save(dialog.FileName, ImageFormat.Png);
                }
            }
        }

        private void InitializeComponent()
        {
            this.SettingsPage = new settings();
            this.SuspendLayout();
            // 
            // SettingsPage
            // 
            this.SettingsPage.Location = new Point(0, 0);
            this.SettingsPage.TopLevel = false;
            this.SettingsPage.Visible = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(14, 18, 23);
            this.ClientSize = new Size(651, 337);
            this.Controls.Add(this.SettingsPage);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "EasyShot " + PublicSettings.Versions;
            this.ResumeLayout(false);
        }
    }
}
