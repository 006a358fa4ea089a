using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BIPSViewer
{
    /// <summary>
    /// Start-up window: shows the program's name and version and closes itself after 1.5 seconds.
    /// </summary>
    class splashForm : Form
    {
        private Label nameLabel;
        private Label versionLabel;
        private Timer closeTimer;

        public splashForm()
        {
            InitializeComponent();
            // The name and version come from the running assembly's own name.
            this.nameLabel.Text = Assembly.GetExecutingAssembly().GetName().Name;
            this.versionLabel.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void InitializeComponent()
        {
            this.nameLabel = new Label();
            this.versionLabel = new Label();
            this.closeTimer = new Timer();
            this.SuspendLayout();

            this.nameLabel.Font = new Font(FontFamily.GenericSansSerif, 20f, FontStyle.Bold);
            this.nameLabel.Location = new Point(10, 40);
            this.nameLabel.Size = new Size(340, 50);
            this.nameLabel.TextAlign = ContentAlignment.MiddleCenter;

            this.versionLabel.Location = new Point(10, 100);
            this.versionLabel.Size = new Size(340, 24);
            this.versionLabel.TextAlign = ContentAlignment.MiddleCenter;

            this.closeTimer.Interval = 1500;
            this.closeTimer.Tick += new EventHandler(this.closeTimer_Tick);

            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 170);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.versionLabel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new EventHandler(this.splashForm_Load);
            this.ResumeLayout(false);
        }

        private void splashForm_Load(object sender, EventArgs e)
        {
            // The timer starts on Load, so the 1.5 seconds count from loading, not from
            // construction.
            this.closeTimer.Start();
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first, so the tick closes the window only once.
            this.closeTimer.Stop();
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is in no components container, so it is disposed here.
                this.closeTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
