/*
 * Shows header values in a two-column details list. The caller creates the form, calls setHeader
 * with the open file's handle and a pointer to its header, then shows it. setHeader reads every
 * field through that pointer during the call, so the pointer must stay valid until it returns;
 * afterwards the list holds only strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BIPSViewer
{
    /// <summary>
    /// File => Property: a read-only list of the open image's header values and an OK button.
    /// </summary>
    unsafe class imagePropertyForm : Form
    {
        private ListView propertyListView;
        private ColumnHeader itemColumnHeader;
        private ColumnHeader valueColumnHeader;
        private Button okButton;

        public imagePropertyForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.propertyListView = new ListView();
            this.itemColumnHeader = new ColumnHeader();
            this.valueColumnHeader = new ColumnHeader();
            this.okButton = new Button();
            this.SuspendLayout();

            this.itemColumnHeader.Text = "Item";
            this.itemColumnHeader.Width = 140;
            this.valueColumnHeader.Text = "Value";
            this.valueColumnHeader.Width = 180;

            this.propertyListView.Columns.AddRange(new ColumnHeader[] {
                this.itemColumnHeader,
                this.valueColumnHeader });
            this.propertyListView.FullRowSelect = true;
            this.propertyListView.GridLines = true;
            this.propertyListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.propertyListView.Location = new Point(12, 12);
            this.propertyListView.MultiSelect = false;
            this.propertyListView.Size = new Size(336, 300);
            this.propertyListView.View = View.Details;

            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(272, 322);
            this.okButton.Size = new Size(76, 26);
            this.okButton.Text = "OK";

            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.ClientSize = new Size(360, 360);
            this.Controls.Add(this.propertyListView);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Image Property";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the list with the header's values and the file's version.
        /// </summary>
        public void setHeader(void* handle, _BipHeader* header)
        {
            // Clearing first lets setHeader be called again without rows being added twice.
            propertyListView.Items.Clear();
            addItem("Locality", Module1.getHeaderText(header->locality, 20));
            addItem("Boring", Module1.getHeaderText(header->boring, 20));
            addItem("Date", Module1.getHeaderText(header->date, 12));
            addItem("Time", Module1.getHeaderText(header->time, 12));
            // The version comes from the open file's handle, not from a header field.
            addItem("Version", Module1.BIPSCORE_getVersion(handle).ToString());
            addItem("Vertical scale", header->verticalScale.ToString());
            addItem("Pixel aspect", header->pixelAspect.ToString("0.000"));
            // The byte cast maps a negative sbyte to a character from 128 to 255, not to a value
            // near 0xFFFF. For example, -1 shows as 'ÿ'.
            addItem("Orientation", ((char)(byte)header->orientation).ToString());
            addItem("Direction", ((char)(byte)header->direction).ToString());
            addItem("Color (R, G, B)", header->colorRed + ", " + header->colorGreen + ", " + header->colorBlue);
            addItem("Lines", header->lineCount.ToString());
            addItem("Start depth", header->startDepth.ToString("0.000") + " m");
            // The step is multiplied by 1000 to show millimetres. "0.###" drops trailing zeros, so
            // 0.0025 shows as "2.5 mm" and 0.001 as "1 mm".
            addItem("Depth step", (header->depthStep * 1000f).ToString("0.###") + " mm");
            addItem("Angular resolution", header->angularResolution.ToString() + " pixels");
        }

        /// <summary>
        /// Each row is the name in the first column and the value as a sub-item in the second.
        /// </summary>
        private void addItem(string name, string value)
        {
            ListViewItem item = new ListViewItem(name);
            item.SubItems.Add(value);
            propertyListView.Items.Add(item);
        }
    }
}
