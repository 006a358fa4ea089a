/*
 * Asks for a depth inside a range that the caller sets before showing the dialog. setInitialValue
 * orders and rounds the two ends, and also fills the text box. okButton_Click parses the text,
 * checks it against that range, and only then sets depth and closes with OK. Bad input shows a
 * warning and leaves the dialog open.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BIPSViewer
{
    /// <summary>
    /// View => Depth: asks for the depth to go to, within the image's start and end depth.
    /// After OK, depth holds the typed value in metres.
    /// </summary>
    class depthForm : Form
    {
        /// <summary>
        /// Holds the current depth from setInitialValue until OK replaces it, so after Cancel it
        /// still holds that value, or 0 if setInitialValue was never called.
        /// </summary>
        public float depth;

        private float mStartDepth;
        private float mEndDepth;

        private Label rangeLabel;
        private Label depthLabel;
        private TextBox depthTextBox;
        private Label unitLabel;
        private Button okButton;
        private Button cancelButton;

        public depthForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.rangeLabel = new Label();
            this.depthLabel = new Label();
            this.depthTextBox = new TextBox();
            this.unitLabel = new Label();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();

            this.rangeLabel.Location = new Point(12, 12);
            this.rangeLabel.Size = new Size(276, 20);

            this.depthLabel.Location = new Point(12, 44);
            this.depthLabel.Size = new Size(60, 20);
            this.depthLabel.Text = "Depth:";

            this.depthTextBox.Location = new Point(76, 41);
            this.depthTextBox.Size = new Size(150, 20);
            this.depthTextBox.TextAlign = HorizontalAlignment.Right;

            this.unitLabel.Location = new Point(232, 44);
            this.unitLabel.Size = new Size(30, 20);
            this.unitLabel.Text = "m";

            this.okButton.Location = new Point(130, 80);
            this.okButton.Size = new Size(76, 26);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(212, 80);
            this.cancelButton.Size = new Size(76, 26);
            this.cancelButton.Text = "Cancel";

            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(300, 118);
            this.Controls.Add(this.rangeLabel);
            this.Controls.Add(this.depthLabel);
            this.Controls.Add(this.depthTextBox);
            this.Controls.Add(this.unitLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Depth";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shows the image's depth range and fills the input with the current depth (metres).
        /// </summary>
        public void setInitialValue(float start, float end, float current)
        {
            // In inverse mode the first line is the deepest one.
            // The range is checked as shown, to the millimetre.
            mStartDepth = (float)Math.Round(Math.Min(start, end), 3);
            mEndDepth = (float)Math.Round(Math.Max(start, end), 3);
            depth = current;
            rangeLabel.Text = "Range: " + mStartDepth.ToString("0.000") + " m - " + mEndDepth.ToString("0.000") + " m";
            // Formatted in the current culture, so a comma-decimal culture shows e.g. "12,500".
            depthTextBox.Text = current.ToString("0.000");
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            float value;
            // The current culture is tried first, then the invariant one. In a comma-decimal
            // culture "12.5" fails the first parse, since Float allows no thousands separator, and
            // then passes as 12.5.
            if (!float.TryParse(depthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                && !float.TryParse(depthTextBox.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                MessageBox.Show(this, "Enter the depth as a number in metres.", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                depthTextBox.Focus();
                return;
            }
            // The bounds are the rounded ones, so a start of 10.0004 becomes 10.000 and typing
            // 10.000 passes.
            if (value < mStartDepth || value > mEndDepth)
            {
                MessageBox.Show(this, "Enter a depth from " + mStartDepth.ToString("0.000") + " to "
                    + mEndDepth.ToString("0.000") + " m.", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                depthTextBox.Focus();
                return;
            }
            depth = value;
            // okButton has no DialogResult of its own, so only this line closes the dialog, and
            // only with a value that passed both checks.
            this.DialogResult = DialogResult.OK;
        }
    }
}
