/*
 * Builds a fixed-size dialog whose labels show the running assembly's name and version; its one
 * button returns OK for both Enter and Escape.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BIPSViewer
{
    /// <summary>
    /// Help => About: the program's name and version and an OK button.
    /// </summary>
    class aboutForm : Form
    {
        private Label nameLabel;
        private Label versionLabel;
        private Button okButton;

        public aboutForm()
        {
            InitializeComponent();
            // All three texts come from the executing assembly's metadata, so they follow the
            // build's name and version with no edit here.
            this.Text = "About " + Assembly.GetExecutingAssembly().GetName().Name;
            this.nameLabel.Text = Assembly.GetExecutingAssembly().GetName().Name;
            this.versionLabel.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void InitializeComponent()
        {
            this.nameLabel = new Label();
            this.versionLabel = new Label();
            this.okButton = new Button();
            this.SuspendLayout();

            this.nameLabel.Font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold);
            this.nameLabel.Location = new Point(12, 16);
            this.nameLabel.Size = new Size(276, 30);
            this.nameLabel.TextAlign = ContentAlignment.MiddleCenter;

            this.versionLabel.Location = new Point(12, 54);
            this.versionLabel.Size = new Size(276, 22);
            this.versionLabel.TextAlign = ContentAlignment.MiddleCenter;

            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(112, 90);
            this.okButton.Size = new Size(76, 26);
            this.okButton.Text = "OK";

            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.ClientSize = new Size(300, 128);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
