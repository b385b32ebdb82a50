/*
 * Borderless settings form that records a capture shortcut and the start-with-Windows, auto-copy
 * and auto-save options, all stored in Properties.Settings.Default. Clicking the shortcut box
 * toggles Editing; while it is on, each key press fills MOD and Key and sets HaveChange. The
 * auto-copy and auto-save boxes are saved at once on click, but startup and the shortcut are saved
 * only by the Save label. Save writes or removes the HKCU Run entry, stores the shortcut, and
 * re-registers it with HotKeyController so that pressing it calls ShowForm, which runs
 * Form1.TakeSnippet. A timer then shows "Success" on the Save label briefly before restoring it.
 */
using System;
using System.CodeDom;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HotKeysExample;
using LibHotKeys;
using Microsoft.Win32;
using Application = System.Windows.Forms.Application;

namespace EasyShot
{
    /// <summary>
    /// Defines the <see cref="settings" />
    /// </summary>
    public class settings : Form
    {                /// <summary>
        /// Defines the MOD
        /// </summary>
        public Keys MOD;

        /// <summary>
        /// Defines the MOD2
        /// </summary>
        public Keys MOD2;

        /// <summary>
        /// Defines the Key
        /// </summary>
        public Keys Key;

        /// <summary>
        /// Defines the TimeNow
        /// </summary>
        public int TimeNow;

        /// <summary>
        /// Defines the Mod
        /// </summary>
        private readonly string Mod;

        /// <summary>
        /// Defines the HaveChange
        /// </summary>
        public bool HaveChange;

        /// <summary>
        /// Defines the Editing
        /// </summary>
        public bool Editing;
        /// <summary>
        /// Text of the recorded modifier part, such as "Control" or "Shift, Control", parsed into
        /// MOD and shown in textBox1.
        /// </summary>
        private string ModifierOne;
        public bool haveMOD;

        /// <summary>
        /// Owns timer1, so Dispose releases the timer with it.
        /// </summary>
        private IContainer components;
        private Label SettingsTitle;
        private Label ShortCut;
        private TextBox textBox1;
        private Label label1;
        private Label SaveAndExt;
        private Timer timer1;
        private CheckBox AutoCopyCheckBox;
        private CheckBox AutoSaveCheckBox;
        private CheckBox Startup;
        private Label label2;
        private Label label3;
        private Label label4;

        /// <summary>
        /// Gives a GDI region with corners rounded by an ellipse of the given width and height;
        /// settings_Load turns it into a control Region to clip each control's shape.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        private TypeConverter converter = TypeDescriptor.GetConverter(typeof(Keys));

        /// <summary>
        /// Initializes a new instance of the <see cref="settings"/> class.
        /// </summary>
        public settings()
        {
            InitializeComponent();
            // A stored MOD of "none" in any letter case becomes empty, so MOD "None" with Key "F"
            // shows " F", and MOD "Control" shows "Control F".
            Mod = Properties.Settings.Default.MOD.ToLower() != "none" ? Properties.Settings.Default.MOD : "";
            textBox1.Text = Mod + " " + Properties.Settings.Default.Key;
            Properties.Settings.Default.Save();
            if (Properties.Settings.Default.SWW)
            {
                Startup.Checked = true;
            }
            else
            {
                Startup.Checked = false;
            }

        }

        /// <summary>
        /// Handles the Load event of the settings control.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void settings_Load(object sender, EventArgs e)
        {
            // Left and top are 4 and right and bottom are the control size, so 4 pixels are cut
            // from the left and top edges and the corners are rounded with a 4 by 4 ellipse.
            this.ShortCut.Region = Region.FromHrgn(CreateRoundRectRgn(4, 4, this.ShortCut.Width, this.ShortCut.Height, 4, 4));
            this.Startup.Region = Region.FromHrgn(CreateRoundRectRgn(4, 4, this.Startup.Width, this.Startup.Height, 4, 4));
            this.AutoCopyCheckBox.Region = Region.FromHrgn(CreateRoundRectRgn(4, 4, this.AutoCopyCheckBox.Width, this.AutoCopyCheckBox.Height, 4, 4));
            this.AutoSaveCheckBox.Region = Region.FromHrgn(CreateRoundRectRgn(4, 4, this.AutoSaveCheckBox.Width, this.AutoSaveCheckBox.Height, 4, 4));
            this.SaveAndExt.Region = Region.FromHrgn(CreateRoundRectRgn(4, 4, SaveAndExt.Width, SaveAndExt.Height, 4, 4));
            this.label1.Region = Region.FromHrgn(CreateRoundRectRgn(4, 4, label1.Width, label1.Height, 4, 4));

            // Load reapplies the stored flags to the boxes, so the startup box shows the saved
            // value each time the form loads.
            Startup.Checked = Properties.Settings.Default.SWW;
            AutoCopyCheckBox.Checked = Properties.Settings.Default.AutoCopy;
            AutoSaveCheckBox.Checked = Properties.Settings.Default.AutoSave;


        }

        /// <summary>
        /// The textBox1_KeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Editing is switched by each click on textBox1, so the first click starts capturing
            // keys and the second stops it.
            if (!Editing) return;

            // Modifiers.ToString() gives a comma list like "Shift, Control" for two modifiers, so
            // this split tells one modifier from several.
            var tmp = e.Modifiers.ToString().Split(',');
            if (tmp.Length >= 2)
            {
                // With several modifiers the whole list is kept, so Ctrl+Shift+F is stored as
                // "Shift, Control" plus F, which Enum.Parse reads back as both modifiers.
                ModifierOne = e.Modifiers.ToString();
                HaveChange = true;
                haveMOD = true;
                // Enum.Parse reads a comma list as combined flags, so "Shift, Control" becomes
                // Keys.Shift | Keys.Control.
                MOD = (Keys) Enum.Parse(typeof(Keys), ModifierOne);
                Key = e.KeyCode;
                textBox1.Text = ModifierOne + " " + e.KeyCode;
              
            }
            else
            {
                // With no modifier held, Modifiers.ToString() is "None", so pressing F alone comes
                // here and gives MOD Keys.None and the text "None F".
                if (tmp.Length == 1)
                {
                    ModifierOne = tmp[0];
                    HaveChange = true;
                    haveMOD = true;

                    MOD = (Keys) Enum.Parse(typeof(Keys), ModifierOne);
                    Key = e.KeyCode;
                    textBox1.Text = ModifierOne + " " + e.KeyCode;
                }
                else
                {


                    HaveChange = true;
                    haveMOD = false;
                    textBox1.Text = e.KeyCode.ToString();
                    Key = e.KeyCode;

                    MOD = Keys.None;
                }
            }
        }

        /// <summary>
        /// The SaveAndExt_Click
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void SaveAndExt_Click(object sender, EventArgs e)
        {
            
            timer1.Start();
            SaveAndExt.Text = "Success";
            SaveAndExt.ForeColor = Color.FromArgb(76,175,80);
            // Opened writable because the value below is set or deleted; a value in this Run key
            // makes Windows start that program at logon.
            RegistryKey rkApp = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
            if (Startup.Checked)
            {
                rkApp.SetValue("EasyShot", Application.ExecutablePath);
                Properties.Settings.Default.SWW = true;
                Properties.Settings.Default.Save();
            }
            else
            {
                // The false argument makes a missing value no error, so unchecking works even if
                // no entry was ever written.
                rkApp.DeleteValue("EasyShot", false);
                Properties.Settings.Default.SWW = false;
                Properties.Settings.Default.Save();
            }
            rkApp.Close();
            // When no new shortcut was recorded, Save ends here, having changed only the startup
            // setting.
            if (!HaveChange) return;
            if (HaveChange)
            {
                // MOD.ToString() writes combined flags back as "Shift, Control", the same form the
                // constructor shows and Enum.Parse reads.
                Properties.Settings.Default.MOD = MOD.ToString();
                Properties.Settings.Default.Key = Key.ToString();
                Properties.Settings.Default.Save();
            }
            // If this unregister throws, Save returns before the new shortcut is registered and
            // HaveChange stays true, so the next Save tries again.
            try
            {
                HotKeyController.Instance.UnRegisterHotKey(ApplicationStrings.ActivateMainForm);
            }
            catch
            {
                return;
            }


            try
            {
                // Clears the "First Window" key, registers ActivateMainForm with no keys, then
                // replaces it with the recorded MOD and Key; if any step throws, the catch only
                // tries the replace.
                HotKeyController.Instance.UnRegisterHotKey("First Window");
                HotKeyController.Instance.RegisterHotKey(ApplicationStrings.ActivateMainForm, KeyModifiers.None, Keys.None, ShowForm);
                HotKeyController.Instance.ReplaceHotKey(ApplicationStrings.ActivateMainForm, MOD, Key, ShowForm);
            }
            catch
            {
                HotKeyController.Instance.ReplaceHotKey(ApplicationStrings.ActivateMainForm, MOD, Key, ShowForm);
            }

            // Cleared only after re-registration, so a later Save with no new keystrokes skips the
            // hotkey work.
            HaveChange = false;
        }

        /// <summary>
        /// The ShowForm
        /// </summary>
        /// <param name="k">The k<see cref="HotKey"/></param>
        public void ShowForm(HotKey k)
        {
            
                // Callback handed to HotKeyController, so pressing the saved shortcut starts a
                // capture through the static Form1.TakeSnippet.
                Form1.TakeSnippet();
        }

        /// <summary>
        /// The CreatePath
        /// </summary>
        /// <param name="rect">The rect<see cref="Rectangle"/></param>
        /// <param name="nRadius">The nRadius<see cref="int"/></param>
        /// <returns>The <see cref="GraphicsPath"/></returns>
        public static GraphicsPath CreatePath(Rectangle rect, int nRadius)
        {
            // nRadius is used as the arc box size, so the corner radius is half of it. For rect
            // (0,0,100,40) and nRadius 10 the arc boxes sit at (0,0), (90,0), (90,30) and (0,30),
            // each 10 by 10, and CloseFigure joins them with straight edges.
            GraphicsPath path = new GraphicsPath();
            path.AddArc(rect.X, rect.Y, nRadius, nRadius, 180, 90);   // 左上
            path.AddArc(rect.Right - nRadius, rect.Y, nRadius, nRadius, 270, 90); // 右上
            path.AddArc(rect.Right - nRadius, rect.Bottom - nRadius, nRadius, nRadius, 0, 90); // 右下
            path.AddArc(rect.X, rect.Bottom - nRadius, nRadius, nRadius, 90, 90); // 左下
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Handles the Tick event of the timer1 control.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Counts ticks since Save was clicked; the interval is 15 ms.
            TimeNow++;
            
            // At 30 ticks, roughly 30 × 15 ms = 450 ms or a little more, the label returns to
            // "Save" in white and the count resets for the next Save.
            if (TimeNow == 30)
            {
                timer1.Stop();
                SaveAndExt.Text = "Save";
                    TimeNow = 0;
                SaveAndExt.ForeColor = Color.White;
                
                
            }
        }

        /// <summary>
        /// The AutoCopyCheckBox_MouseClick
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="MouseEventArgs"/></param>
        private void AutoCopyCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Both branches store the current Checked value and save it at once, so auto copy
            // never waits for the Save label.
            if (AutoCopyCheckBox.Checked)
            {
                Properties.Settings.Default.AutoCopy = this.AutoCopyCheckBox.Checked;
                Properties.Settings.Default.Save();
            }
            else
            {
                Properties.Settings.Default.AutoCopy = this.AutoCopyCheckBox.Checked;
                Properties.Settings.Default.Save();

            }
        }

        /// <summary>
        /// The AutoSaveCheckBox_MouseClick
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="MouseEventArgs"/></param>
        private void AutoSaveCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            // As with auto copy, the current Checked value is stored and saved immediately.
            if (this.AutoSaveCheckBox.Checked)
            {
                Properties.Settings.Default.AutoSave = this.AutoSaveCheckBox.Checked;
                Properties.Settings.Default.Save();
            }
            else
            {
                Properties.Settings.Default.AutoSave = this.AutoSaveCheckBox.Checked;
                Properties.Settings.Default.Save();

            }
        }

        /// <summary>
        /// The textBox1_MouseClick
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="MouseEventArgs"/></param>
        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // Each click flips capture on or off; keys pressed while it is off leave MOD, Key and
            // HaveChange untouched.
            Editing = !Editing;
        }

        /// <summary>
        /// The Startup_MouseClick
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="MouseEventArgs"/></param>
        private void Startup_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Disposing the components container also stops and releases timer1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// textBox1 is read-only, so key presses never type into it and only textBox1_KeyDown
        /// changes its text. It is added to Controls before label1, which puts it in front of that
        /// larger rounded label, so the label acts as its background frame.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.SettingsTitle = new Label();
            this.ShortCut = new Label();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.SaveAndExt = new Label();
            this.timer1 = new Timer(this.components);
            this.AutoCopyCheckBox = new CheckBox();
            this.AutoSaveCheckBox = new CheckBox();
            this.Startup = new CheckBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.SuspendLayout();
            // 
            // SettingsTitle
            // 
            this.SettingsTitle.BackColor = Color.Transparent;
            this.SettingsTitle.Font = new Font("Segoe Fluent Icons", 21.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.SettingsTitle.ForeColor = Color.FromArgb(239, 239, 241);
            this.SettingsTitle.Location = new Point(12, 9);
            this.SettingsTitle.Name = "SettingsTitle";
            this.SettingsTitle.Size = new Size(108, 41);
            this.SettingsTitle.TabIndex = 36;
            this.SettingsTitle.Text = "Settings";
            this.SettingsTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ShortCut
            // 
            this.ShortCut.BackColor = Color.FromArgb(20, 25, 35);
            this.ShortCut.Cursor = Cursors.Arrow;
            this.ShortCut.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            this.ShortCut.ForeColor = Color.FromArgb(239, 239, 241);
            this.ShortCut.Location = new Point(5, 57);
            this.ShortCut.Name = "ShortCut";
            this.ShortCut.Size = new Size(171, 37);
            this.ShortCut.TabIndex = 37;
            this.ShortCut.Text = "ShortCut";
            this.ShortCut.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.FromArgb(20, 25, 35);
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.CausesValidation = false;
            this.textBox1.CharacterCasing = CharacterCasing.Upper;
            this.textBox1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = Color.FromArgb(139, 126, 254);
            this.textBox1.HideSelection = false;
            this.textBox1.Location = new Point(210, 63);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.RightToLeft = RightToLeft.Yes;
            this.textBox1.Size = new Size(305, 22);
            this.textBox1.TabIndex = 1000;
            this.textBox1.Text = "CTR + F";
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            this.textBox1.MouseClick += new MouseEventHandler(this.textBox1_MouseClick);
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(20, 25, 35);
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(138, 147, 168);
            this.label1.Location = new Point(207, 57);
            this.label1.Name = "label1";
            this.label1.Size = new Size(313, 37);
            this.label1.TabIndex = 38;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SaveAndExt
            // 
            this.SaveAndExt.BackColor = Color.FromArgb(20, 25, 35);
            this.SaveAndExt.Cursor = Cursors.Hand;
            this.SaveAndExt.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.SaveAndExt.ForeColor = Color.FromArgb(239, 239, 241);
            this.SaveAndExt.Location = new Point(185, 285);
            this.SaveAndExt.Name = "SaveAndExt";
            this.SaveAndExt.Size = new Size(144, 43);
            this.SaveAndExt.TabIndex = 40;
            this.SaveAndExt.Text = "Save ";
            this.SaveAndExt.TextAlign = ContentAlignment.MiddleCenter;
            this.SaveAndExt.Click += new EventHandler(this.SaveAndExt_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 15;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // AutoCopyCheckBox
            // 
            this.AutoCopyCheckBox.BackColor = Color.FromArgb(20, 25, 35);
            this.AutoCopyCheckBox.Cursor = Cursors.Hand;
            this.AutoCopyCheckBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.AutoCopyCheckBox.ForeColor = Color.White;
            this.AutoCopyCheckBox.Location = new Point(7, 224);
            this.AutoCopyCheckBox.Name = "AutoCopyCheckBox";
            this.AutoCopyCheckBox.Padding = new Padding(6);
            this.AutoCopyCheckBox.Size = new Size(171, 37);
            this.AutoCopyCheckBox.TabIndex = 41;
            this.AutoCopyCheckBox.Text = "Auto Copy";
            this.AutoCopyCheckBox.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoCopyCheckBox.UseVisualStyleBackColor = false;
            this.AutoCopyCheckBox.MouseClick += new MouseEventHandler(this.AutoCopyCheckBox_MouseClick);
            // 
            // AutoSaveCheckBox
            // 
            this.AutoSaveCheckBox.BackColor = Color.FromArgb(20, 25, 35);
            this.AutoSaveCheckBox.Cursor = Cursors.Hand;
            this.AutoSaveCheckBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.AutoSaveCheckBox.ForeColor = Color.White;
            this.AutoSaveCheckBox.Location = new Point(7, 165);
            this.AutoSaveCheckBox.Name = "AutoSaveCheckBox";
            this.AutoSaveCheckBox.Padding = new Padding(6);
            this.AutoSaveCheckBox.Size = new Size(171, 37);
            this.AutoSaveCheckBox.TabIndex = 42;
            this.AutoSaveCheckBox.Text = "Auto Save";
            this.AutoSaveCheckBox.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoSaveCheckBox.UseVisualStyleBackColor = false;
            this.AutoSaveCheckBox.MouseClick += new MouseEventHandler(this.AutoSaveCheckBox_MouseClick);
            // 
            // Startup
            // 
            this.Startup.BackColor = Color.FromArgb(20, 25, 35);
            this.Startup.Cursor = Cursors.Hand;
            this.Startup.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Startup.ForeColor = Color.White;
            this.Startup.Location = new Point(6, 113);
            this.Startup.Name = "Startup";
            this.Startup.Padding = new Padding(6);
            this.Startup.Size = new Size(171, 37);
            this.Startup.TabIndex = 43;
            this.Startup.Text = "Start With Windows";
            this.Startup.UseVisualStyleBackColor = false;
            this.Startup.MouseClick += new MouseEventHandler(this.Startup_MouseClick);
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromArgb(14, 18, 23);
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(207, 224);
            this.label2.Name = "label2";
            this.label2.Padding = new Padding(2);
            this.label2.Size = new Size(419, 37);
            this.label2.TabIndex = 44;
            this.label2.Text = "Copy the image to the clipboard when releasing mouse button. \r\n";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = Color.FromArgb(14, 18, 23);
            this.label3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(207, 165);
            this.label3.Name = "label3";
            this.label3.Padding = new Padding(2);
            this.label3.Size = new Size(419, 37);
            this.label3.TabIndex = 45;
            this.label3.Text = "Saves a screenshot without showing the \"Save As\" dialog.";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = Color.FromArgb(14, 18, 23);
            this.label4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(208, 113);
            this.label4.Name = "label4";
            this.label4.Padding = new Padding(3);
            this.label4.Size = new Size(247, 37);
            this.label4.TabIndex = 46;
            this.label4.Text = "Runs EasyShot With Windows";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // settings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(14, 18, 23);
            this.ClientSize = new Size(651, 337);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Startup);
            this.Controls.Add(this.AutoSaveCheckBox);
            this.Controls.Add(this.AutoCopyCheckBox);
            this.Controls.Add(this.SaveAndExt);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ShortCut);
            this.Controls.Add(this.SettingsTitle);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "settings";
            this.Text = "settings";
            this.Load += new EventHandler(this.settings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
