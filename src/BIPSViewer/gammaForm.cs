/*
 * Edits a copy of every monitor gamma entry and writes the copy back only on OK. mValues keeps one
 * red, green and blue row per combo item. The three spin boxes show only the selected row. On each
 * selection change, storeShown saves the boxes into the old row before the new row is loaded. On
 * OK, the shown row is saved first, then every row becomes a new MonitorGamma.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solrivo;

namespace BIPSViewer
{
    /// <summary>
    /// Options => Monitor => Gamma: edits the red, green and blue gamma of each monitor choice in
    /// settings.Gamma ([0] gamma only, [1] to [6] the sets). OK writes them back; Cancel leaves them.
    /// </summary>
    class gammaForm : Form
    {
        private Settings mSettings;
        // Red, green and blue of each choice while the dialog is open.
        private decimal[,] mValues;
        /// <summary>
        /// Stays -1 until the first selection change, so storeShown does not copy the still-unset
        /// spin boxes over a row.
        /// </summary>
        private int mShownIndex = -1;

        private Label choiceLabel;
        private ComboBox choiceComboBox;
        private Label redLabel;
        private Label greenLabel;
        private Label blueLabel;
        private NumericUpDown redNumericUpDown;
        private NumericUpDown greenNumericUpDown;
        private NumericUpDown blueNumericUpDown;
        private Button okButton;
        private Button cancelButton;

        public gammaForm(Settings settings)
        {
            InitializeComponent();
            mSettings = settings;
            // Row i, combo item i and settings.Gamma[i] all stand for the same choice.
            mValues = new decimal[settings.Gamma.Length, 3];
            for (int i = 0; i < settings.Gamma.Length; i++)
            {
                mValues[i, 0] = toValue(settings.Gamma[i].Red);
                mValues[i, 1] = toValue(settings.Gamma[i].Green);
                mValues[i, 2] = toValue(settings.Gamma[i].Blue);
                // After this loop, setting SelectedIndex raises SelectedIndexChanged, which fills
                // the spin boxes with the starting row.
                choiceComboBox.Items.Add(i == 0 ? "Gamma only" : "Set " + i);
            }
            // Opens on the choice in use; "none" opens on gamma only.
            choiceComboBox.SelectedIndex = (1 <= settings.Monitor && settings.Monitor < settings.Gamma.Length) ? settings.Monitor : 0;
        }

        private void InitializeComponent()
        {
            this.choiceLabel = new Label();
            this.choiceComboBox = new ComboBox();
            this.redLabel = new Label();
            this.greenLabel = new Label();
            this.blueLabel = new Label();
            this.redNumericUpDown = new NumericUpDown();
            this.greenNumericUpDown = new NumericUpDown();
            this.blueNumericUpDown = new NumericUpDown();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();

            this.choiceLabel.Location = new Point(12, 15);
            this.choiceLabel.Size = new Size(70, 20);
            this.choiceLabel.Text = "Setting:";

            this.choiceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.choiceComboBox.Location = new Point(90, 12);
            this.choiceComboBox.Size = new Size(130, 21);
            this.choiceComboBox.SelectedIndexChanged += new EventHandler(this.choiceComboBox_SelectedIndexChanged);

            setupColor(this.redLabel, this.redNumericUpDown, "Red:", 50);
            setupColor(this.greenLabel, this.greenNumericUpDown, "Green:", 80);
            setupColor(this.blueLabel, this.blueNumericUpDown, "Blue:", 110);

            this.okButton.Location = new Point(62, 150);
            this.okButton.Size = new Size(76, 26);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(144, 150);
            this.cancelButton.Size = new Size(76, 26);
            this.cancelButton.Text = "Cancel";

            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(232, 188);
            this.Controls.Add(this.choiceLabel);
            this.Controls.Add(this.choiceComboBox);
            this.Controls.Add(this.redLabel);
            this.Controls.Add(this.redNumericUpDown);
            this.Controls.Add(this.greenLabel);
            this.Controls.Add(this.greenNumericUpDown);
            this.Controls.Add(this.blueLabel);
            this.Controls.Add(this.blueNumericUpDown);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Gamma";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One colour's row. The range 0.1 to 5.0 fits the gamma code (gamma × 10 - 8) kept in a byte.
        /// </summary>
        private void setupColor(Label label, NumericUpDown numeric, string text, int y)
        {
            label.Location = new Point(12, y + 3);
            label.Size = new Size(70, 20);
            label.Text = text;
            numeric.DecimalPlaces = 1;
            numeric.Increment = 0.1m;
            numeric.Minimum = 0.1m;
            numeric.Maximum = 5.0m;
            numeric.Location = new Point(90, y);
            numeric.Size = new Size(70, 20);
        }

        private static decimal toValue(double gamma)
        {
            // The value is rounded to one decimal and clamped, because NumericUpDown.Value throws
            // outside 0.1 to 5.0. For example, 7.3 gives 5.0 and 0.04 gives 0.1. Decimal rounding
            // is to even, so 2.25 gives 2.2.
            return Math.Min(5.0m, Math.Max(0.1m, Math.Round((decimal)gamma, 1)));
        }

        private void storeShown()
        {
            if (mShownIndex >= 0)
            {
                mValues[mShownIndex, 0] = redNumericUpDown.Value;
                mValues[mShownIndex, 1] = greenNumericUpDown.Value;
                mValues[mShownIndex, 2] = blueNumericUpDown.Value;
            }
        }

        private void choiceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This must run before mShownIndex changes, or edits on the previous choice would be
            // lost.
            storeShown();
            mShownIndex = choiceComboBox.SelectedIndex;
            redNumericUpDown.Value = mValues[mShownIndex, 0];
            greenNumericUpDown.Value = mValues[mShownIndex, 1];
            blueNumericUpDown.Value = mValues[mShownIndex, 2];
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The shown choice is saved only on a selection change, so it is saved here too.
            // Otherwise its edits would be lost.
            storeShown();
            for (int i = 0; i < mSettings.Gamma.Length; i++)
            {
                // Every entry is replaced, changed or not.
                mSettings.Gamma[i] = new MonitorGamma((double)mValues[i, 0], (double)mValues[i, 1], (double)mValues[i, 2]);
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
