/*
 * Edits the application's persisted settings: five default save folders, a subsecond timestamp
 * option and serial port parameters. The constructor binds the stop bits, parity and flow control
 * combo boxes to dictionaries that map the VISA serial enums to display text. Options_Load then
 * copies Settings.Default into the controls, and cmdOK_Click copies them back and saves. Cancel
 * closes without touching the settings. The category list box picks which page of the tabless tab
 * control is visible, and every Browse button reuses the one folder dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Ivi.Visa;

using TekScopeUtility.Properties;

namespace TekScopeUtility.Forms
{
    internal partial class Options : Form
    {
        /// <summary>
        /// Each dictionary does two jobs: it is the combo box's binding source, and Options_Load
        /// uses it to turn a stored enum into the display text to select.
        /// </summary>
        private Dictionary<SerialStopBitsMode, string> _serialStopBitsDict;
        private Dictionary<SerialParity, string> _serialParityDict;
        private Dictionary<SerialFlowControlModes, string> _serialFlowControlDict;

        public Options()
        {
            this.InitializeComponent();
            // This raises SelectedIndexChanged, because InitializeComponent has already attached
            // the handler, so the General page shows first. List entries must stay in the same
            // order as the tab pages, since the index is used directly as a page index.
            this.listBoxOptionCategories.SelectedIndex = 0;

            this._serialStopBitsDict = new Dictionary<SerialStopBitsMode, string>();
            this._serialStopBitsDict.Add(SerialStopBitsMode.One, "1");
            this._serialStopBitsDict.Add(SerialStopBitsMode.OnePointFive, "1.5");
            this._serialStopBitsDict.Add(SerialStopBitsMode.Two, "2");
            // The BindingSource exposes the dictionary's KeyValuePair entries. DisplayMember
            // "Value" shows the text, and ValueMember "Key" makes SelectedValue the enum that
            // cmdOK_Click casts back.
            this.cbxSerialStopBits.DataSource = new BindingSource(this._serialStopBitsDict, null);
            this.cbxSerialStopBits.DisplayMember = "Value";
            this.cbxSerialStopBits.ValueMember = "Key";

            this._serialParityDict = new Dictionary<SerialParity, string>();
            this._serialParityDict.Add(SerialParity.None, "None");
            this._serialParityDict.Add(SerialParity.Even, "Even");
            this._serialParityDict.Add(SerialParity.Odd, "Odd");
            this._serialParityDict.Add(SerialParity.Mark, "Mark");
            this._serialParityDict.Add(SerialParity.Space, "Space");
            this.cbxSerialParity.DataSource = new BindingSource(this._serialParityDict, null);
            this.cbxSerialParity.DisplayMember = "Value";
            this.cbxSerialParity.ValueMember = "Key";

            this._serialFlowControlDict = new Dictionary<SerialFlowControlModes, string>();
            this._serialFlowControlDict.Add(SerialFlowControlModes.None, "None");
            this._serialFlowControlDict.Add(SerialFlowControlModes.XOnXOff, "XON/XOFF");
            this._serialFlowControlDict.Add(SerialFlowControlModes.RtsCts, "RTS/CTS");
            this._serialFlowControlDict.Add(SerialFlowControlModes.DtrDsr, "DTR/DSR");
            this.cbxSerialFlowControl.DataSource = new BindingSource(this._serialFlowControlDict, null);
            this.cbxSerialFlowControl.DisplayMember = "Value";
            this.cbxSerialFlowControl.ValueMember = "Key";
        }

        private void Options_Load(object sender, EventArgs e)
        {
            // An empty stored path falls back to the user's Personal folder. Pressing OK then
            // saves that folder, so the fallback becomes the stored value.
            if (string.IsNullOrEmpty(Settings.Default.DefaultSaveLocationHardCopy))
            {
                this.txtDefLocHardCopy.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else
            {
                this.txtDefLocHardCopy.Text = Settings.Default.DefaultSaveLocationHardCopy;
            }
            if (string.IsNullOrEmpty(Settings.Default.DefaultSaveLocationWaveform))
            {
                this.txtDefLocWaveform.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else
            {
                this.txtDefLocWaveform.Text = Settings.Default.DefaultSaveLocationWaveform;
            }
            if (string.IsNullOrEmpty(Settings.Default.DefaultSaveLocationDigital))
            {
                this.txtDefLocDigital.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else
            {
                this.txtDefLocDigital.Text = Settings.Default.DefaultSaveLocationDigital;
            }
            if (string.IsNullOrEmpty(Settings.Default.DefaultSaveLocationMeasurements))
            {
                this.txtDefLocMeasurements.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else
            {
                this.txtDefLocMeasurements.Text = Settings.Default.DefaultSaveLocationMeasurements;
            }
            if (string.IsNullOrEmpty(Settings.Default.DefaultSaveLocationDataLogging))
            {
                this.txtDefLocDataLogger.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else
            {
                this.txtDefLocDataLogger.Text = Settings.Default.DefaultSaveLocationDataLogging;
            }

            // The serial settings below are applied in Load, after the constructor's data binding
            // exists, so the text lookups find bound entries.
            this.cbxMeasIncludeSubseconds.Checked = Settings.Default.DataLogMeasTimestampsSubseconds;

            // Setting Text on a DropDownList combo selects the entry with matching text. For
            // example, a stored 9600 becomes "9600", which is in the designer's list.
            this.cbxSerialBaudRate.Text = Settings.Default.SerialBaudRate.ToString();
            this.cbxSerialDataBits.Text = Settings.Default.SerialDataBits.ToString();
            // The dictionary indexer throws KeyNotFoundException for a stored value that is not
            // one of its keys. For example, SerialStopBitsMode.Two maps to "2", which selects the
            // "2" entry, and SelectedValue becomes Two.
            this.cbxSerialStopBits.Text = this._serialStopBitsDict[Settings.Default.SerialStopBits];
            this.cbxSerialParity.Text = this._serialParityDict[Settings.Default.SerialParity];
            this.cbxSerialFlowControl.Text = this._serialFlowControlDict[Settings.Default.SerialFlowControl];
        }

        private void listBoxOptionCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list index is used directly as a tab page index: 0 is General and 1 is Serial.
            this.tablessTabControlOptions.SelectedTab =
                this.tablessTabControlOptions.TabPages[this.listBoxOptionCategories.SelectedIndex];
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The text boxes are read-only, so their contents come only from Options_Load or a
            // Browse dialog.
            Settings.Default.DefaultSaveLocationHardCopy = this.txtDefLocHardCopy.Text;
            Settings.Default.DefaultSaveLocationWaveform = this.txtDefLocWaveform.Text;
            Settings.Default.DefaultSaveLocationDigital = this.txtDefLocDigital.Text;
            Settings.Default.DefaultSaveLocationMeasurements = this.txtDefLocMeasurements.Text;
            Settings.Default.DefaultSaveLocationDataLogging = this.txtDefLocDataLogger.Text;

            Settings.Default.DataLogMeasTimestampsSubseconds = this.cbxMeasIncludeSubseconds.Checked;

            // Baud rate and data bits are parsed from the selected text, for example "115200"
            // becomes 115200. The other three values come from SelectedValue instead.
            Settings.Default.SerialBaudRate = int.Parse(this.cbxSerialBaudRate.Text);
            Settings.Default.SerialDataBits = short.Parse(this.cbxSerialDataBits.Text);
            // SelectedValue holds the bound Key, so this cast unboxes the enum directly with no
            // text parsing.
            Settings.Default.SerialStopBits = (SerialStopBitsMode)this.cbxSerialStopBits.SelectedValue;
            Settings.Default.SerialParity = (SerialParity)this.cbxSerialParity.SelectedValue;
            Settings.Default.SerialFlowControl = (SerialFlowControlModes)this.cbxSerialFlowControl.SelectedValue;

            // The assignments above change only the in-memory settings. Save writes them to the
            // user's settings store before the form closes.
            Settings.Default.Save();
            this.Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Closing without assigning anything leaves Settings.Default as it was, so Cancel
            // discards all edits.
            this.Close();
        }

        private void cmdDefLocHardCopyBrowse_Click(object sender, EventArgs e)
        {
            // Seeding the shared dialog with the current path opens it at that folder. If the user
            // cancels, the text box keeps its old value.
            this.folderBrowserDialog.SelectedPath = this.txtDefLocHardCopy.Text;
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtDefLocHardCopy.Text = this.folderBrowserDialog.SelectedPath;
            }
        }

        private void cmdDefLocWaveformBrowse_Click(object sender, EventArgs e)
        {
            // Same pattern as the hard-copy browse, for the waveform folder.
            this.folderBrowserDialog.SelectedPath = this.txtDefLocWaveform.Text;
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtDefLocWaveform.Text = this.folderBrowserDialog.SelectedPath;
            }
        }

        private void cmdDefLocDigitalBrowse_Click(object sender, EventArgs e)
        {
            // Same pattern, for the digital folder.
            this.folderBrowserDialog.SelectedPath = this.txtDefLocDigital.Text;
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtDefLocDigital.Text = this.folderBrowserDialog.SelectedPath;
            }
        }

        private void cmdDefLocMeasurementsBrowse_Click(object sender, EventArgs e)
        {
            // Same pattern, for the measurements folder.
            this.folderBrowserDialog.SelectedPath = this.txtDefLocMeasurements.Text;
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtDefLocMeasurements.Text = this.folderBrowserDialog.SelectedPath;
            }
        }

        private void cmdDefLocDataLoggingBrowse_Click(object sender, EventArgs e)
        {
            // Same pattern, for the data logger folder. The designer wires this handler to
            // cmdDefLocDataLoggerBrowse despite the differing name.
            this.folderBrowserDialog.SelectedPath = this.txtDefLocDataLogger.Text;
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtDefLocDataLogger.Text = this.folderBrowserDialog.SelectedPath;
            }
        }
    }
}
