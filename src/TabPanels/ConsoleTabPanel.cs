/*
 * Provides a Windows Forms tab that acts as an interactive text console for one VISA message-based
 * instrument session, held in _consoleVi. The Connect button opens or closes that session and
 * enables or disables every command control to match. setupTabPanelForInstrRsrc closes any open
 * session and disables the controls when the panel loads and whenever the selected resource
 * changes. Each line sent is echoed to the output box, written to the instrument and kept in a
 * bounded history that the Up and Down keys step through; a line containing a question mark is
 * followed by a raw read. readToConsole turns received bytes into printable text, and disposing
 * the panel closes a session that is still open.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Ivi.Visa;
using TekScopeUtility.Support;

namespace TekScopeUtility.TabPanels
{
    public class ConsoleTabPanel : TekScopeUtilityTabPanel
    {
        #region Private data

        // Tab Specific Variables and Fields
        private IMessageBasedSession _consoleVi;
        /// <summary>
        /// Holds the history oldest first, with the newest command at Last, and never grows past
        /// ConsoleCmdHistoryLength entries.
        /// </summary>
        private readonly LinkedList<string> _consoleCmdHistory;
        /// <summary>
        /// Marks the history entry shown while the arrow keys are in use; null means no browsing is
        /// in progress, so the next Up starts from the newest entry.
        /// </summary>
        private LinkedListNode<string> _consoleCmdHistoryCurrentNode;
        /// <summary>
        /// When the history already holds 32 entries at send time, the oldest is removed first.
        /// </summary>
        private const int ConsoleCmdHistoryLength = 32;

        #endregion


        #region Initialization Methods

        public ConsoleTabPanel() : base()
        {
            InitializeComponent();

            // initialize command history
            _consoleCmdHistory = new LinkedList<string>();

            // Setup runs on Load because the designer leaves the Connect button disabled until it
            // is called.
            Load += ConsoleTabPanel_Load;
        }

        private void ConsoleTabPanel_Load(object sender, EventArgs e)
        {
            // Setup the tab panel based on the instrument type
            setupTabPanelForInstrRsrc();
        }

        /// <summary>
        /// Runs when another resource is chosen, so a session to the previous resource is closed
        /// and the user has to connect again.
        /// </summary>
        protected override void instRsrc_ResourceSelected(object sender, EventArgs e)
        {
            // Resource was changed, set options for the tab based on the resource type.
            setupTabPanelForInstrRsrc();
        }

        #endregion


        #region UI Event Handlers

        // ----------------------------------------------------------
        private void btnConnectDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                // The same button both connects and disconnects; a non-null session means the
                // panel is currently connected.
                if (_consoleVi != null)
                {
                    _consoleVi.Dispose();
                    _consoleVi = null;

                    btnConnectDisconnect.Text = "Connect";

                    btnSend.Enabled = false;
                    btnVisaClear.Enabled = false;
                    btnVisaRead.Enabled = false;

                    txtConsoleCommandLine.Enabled = false;

                    btnCmdIDN.Enabled = false;
                    btnCmdESR.Enabled = false;
                    btnCmdALLEV.Enabled = false;
                    btnCmdSTB.Enabled = false;

                    TekScopeUtility.StatusStripStatusMsg.Text = "Ready";
                }
                else
                {
                    // A null result means no session could be opened, and the user gets a message
                    // box instead of enabled controls.
                    _consoleVi = InstRsrc.VisaResourceAddress.OpenVisaResource();

                    if (_consoleVi != null)
                    {
                        // Set timeout to 5 seconds
                        _consoleVi.TimeoutMilliseconds = 5000;

                        btnConnectDisconnect.Text = "Disconnect";

                        btnSend.Enabled = true;
                        btnVisaClear.Enabled = true;
                        btnVisaRead.Enabled = true;

                        txtConsoleCommandLine.Enabled = true;

                        btnCmdIDN.Enabled = true;
                        btnCmdESR.Enabled = true;
                        btnCmdALLEV.Enabled = true;
                        btnCmdSTB.Enabled = true;

                        TekScopeUtility.StatusStripStatusMsg.Text = "Connected";

                        // Puts the caret in the command line so the user can type the first
                        // command straight away.
                        txtConsoleCommandLine.Focus();
                    }
                    else
                    {
                        MessageBox.Show("Connection to instrument could not be made.");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Drops the session reference so the next click tries to connect again.
                _consoleVi = null;
                TekScopeUtility.StatusStripStatusMsg.Text = "Error";
            }
        }

        // ----------------------------------------------------------
        private void btnVisaClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception, including one from the instrument I/O, is written to the output
                // box instead of being shown in a dialog.
                _consoleVi.Clear();
                txtConsoleOutput.AppendText("VISA Clear" + "\r\n");
            }
            catch (Exception ex)
            {
                txtConsoleOutput.AppendText(ex.Message + "\r\n");
            }
        }

        // ----------------------------------------------------------
        private void btnVisaRead_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Reads one block of at most the bytes-to-read value and appends it in escaped
                // form.
                readToConsole();
            }
            catch (Exception ex)
            {
                txtConsoleOutput.AppendText(ex.Message + "\r\n");
            }
            // Moves the caret to the end and scrolls so the newest output stays visible.
            txtConsoleOutput.SelectionStart = txtConsoleOutput.Text.Length;
            txtConsoleOutput.ScrollToCaret();

            Cursor = Cursors.Default;
        }

        // ----------------------------------------------------------
        private void btnSend_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The text is captured before the box is cleared; the untrimmed text is echoed and
            // stored in history, while only the trimmed text is written to the instrument.
            string lastCommand = txtConsoleCommandLine.Text;
            txtConsoleCommandLine.Text = "";
            
            try
            {
                txtConsoleOutput.AppendText(lastCommand + "\r\n");
                _consoleVi.FormattedIO.WriteLine(lastCommand.Trim());
            
                // Maintain scrolling list of commands and command current location when using the arrows to move.
                switch (_consoleCmdHistory.Count)
                {
                    // An empty history takes the first command unconditionally, even a blank one,
                    // so Last is non-null for the duplicate check below; for example, sending
                    // "*RST" first adds it here, and the check then sees Last equal to it and does
                    // not add it again.
                    case 0:
                        {
                            _consoleCmdHistory.AddLast(lastCommand);
                            break;
                        }
                    // Removing the oldest entry before a possible add keeps the count at 32 or
                    // below.
                    case ConsoleCmdHistoryLength:
                        {
                            _consoleCmdHistory.RemoveFirst();
                            break;
                        }
                }

                // Skips blank lines and a repeat of the newest entry, so sending "*OPC?" twice in
                // a row stores it once.
                if (_consoleCmdHistory.Last.Value != lastCommand && lastCommand.Trim() != "")
                {
                    _consoleCmdHistory.AddLast(lastCommand);
                }

                // Ends any browsing, so the next Up press shows the newest command.
                _consoleCmdHistoryCurrentNode = null;
            
                // Read from scope output buffer into console if question mark in command/query.
                if (lastCommand.Contains("?"))
                {
                    // Waits 100 ms before reading so the instrument has time to put its response
                    // in the output buffer.
                    System.Threading.Thread.Sleep(100);
                    readToConsole();  
                }
            }
            catch (Exception ex)
            {
                txtConsoleOutput.AppendText(ex.Message + "\r\n");
            }
            txtConsoleOutput.SelectionStart = txtConsoleOutput.Text.Length;
            txtConsoleOutput.ScrollToCaret();

            Cursor = Cursors.Default;
        }

        // ----------------------------------------------------------
        private void txtCommandLine_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:           // Enter key (CR)
                    // Enter goes through the same path as the Send button.
                    btnSend_Click(sender, e);
                    break;
                case Keys.Up:
                    // On the first Up press the newest entry is shown; each later press moves one
                    // entry older and stays on the oldest once it is reached.
                    if (_consoleCmdHistoryCurrentNode == null)
                    {
                        if (_consoleCmdHistory.Last != null)
                        {
                            _consoleCmdHistoryCurrentNode = _consoleCmdHistory.Last;
                        }
                        else
                        {
                            // With an empty history nothing is shown and the key is swallowed.
                            e.Handled = true;
                            break;
                        }
                    }
                    else
                    {
                        if (_consoleCmdHistoryCurrentNode.Previous != null)
                        {
                            _consoleCmdHistoryCurrentNode = _consoleCmdHistoryCurrentNode.Previous;
                        }
                    }
                    txtConsoleCommandLine.Text = _consoleCmdHistoryCurrentNode.Value;
                    txtConsoleCommandLine.SelectionStart = txtConsoleCommandLine.Text.Length;
                    // Marking the key handled stops the text box from moving its own caret.
                    e.Handled = true;
                    break;
                case Keys.Down:
                    // Down does nothing unless Up has started browsing.
                    if (_consoleCmdHistoryCurrentNode == null)
                    {
                        e.Handled = true;
                        break;
                    }
                    else
                    {
                        // Moving past the newest entry clears the line and sets the node back to
                        // null, which ends browsing.
                        _consoleCmdHistoryCurrentNode = _consoleCmdHistoryCurrentNode.Next;
                        if (_consoleCmdHistoryCurrentNode == null)
                        {
                            txtConsoleCommandLine.Text = "";
                        }
                        else
                        {
                            txtConsoleCommandLine.Text = _consoleCmdHistoryCurrentNode.Value;
                        }
                    }
                    txtConsoleCommandLine.SelectionStart = txtConsoleCommandLine.Text.Length;
                    e.Handled = true;
                    break;
            }
        }

        // ----------------------------------------------------------
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtConsoleOutput.Text = "";
        }

        // ----------------------------------------------------------
        private void btnCmdIDN_Click(object sender, EventArgs e)
        {
            consoleQuery("*IDN?");
        }

        // ----------------------------------------------------------
        private void btnCmdESR_Click(object sender, EventArgs e)
        {
            consoleQuery("*ESR?");
        }

        // ----------------------------------------------------------
        private void btnCmdALLEV_Click(object sender, EventArgs e)
        {
            consoleQuery("ALLEV?");
        }

        // ----------------------------------------------------------
        private void btnCmdSTB_Click(object sender, EventArgs e)
        {
            consoleQuery("*STB?");
        }

        // ----------------------------------------------------------
        private void consoleQuery(string cmd)
        {
            // Used by the four shortcut buttons. Unlike Send, it leaves the history alone, waits
            // only 10 ms and reads the reply with ReadString, without the escaping that
            // readToConsole applies.
            try
            {
                txtConsoleOutput.AppendText(cmd + "\r\n");
                _consoleVi.FormattedIO.WriteLine(cmd);
                System.Threading.Thread.Sleep(10); // In case instrument isn't ready, let it catch up.
                txtConsoleOutput.AppendText(_consoleVi.RawIO.ReadString((long)nudConsoleBytesToRead.Value) + "\r\n");
            }
            catch (Exception ex)
            {
                txtConsoleOutput.AppendText(ex.Message + "\r\n");
            }
        }
        
        /// <summary>
        /// Reads up to the bytes-to-read value in one call; the designer limits that value to the
        /// range 1 to 100000000 and sets the default to 4096.
        /// </summary>
        private void readToConsole()
        {
            byte[] consoleBuffer = _consoleVi.RawIO.Read((long)nudConsoleBytesToRead.Value);
            // The capacity is doubled to leave room for the escapes and hex text that can make the
            // output longer than the input.
            StringBuilder sb = new StringBuilder((int)nudConsoleBytesToRead.Value * 2);
            // Once set, this stays true for the rest of the buffer, so every later byte is shown
            // as hex with a leading space; for example, the bytes 'O', 'K', 0x00, 0x41 become
            // "OKx00 x41".
            bool binaryData = false;
            foreach (byte b in consoleBuffer)
            {
                if (binaryData)
                {
                    sb.Append(string.Format(" x{0:X2}",b));
                }
                else if (32 <= b && b <= 126)
                {
                    // Printable ASCII bytes 32 to 126 are appended as characters.
                    sb.Append(Convert.ToChar(b, CultureInfo.InvariantCulture));
                }
                else
                {
                    switch (b)
                    {
                        // LF and CR appear as the literal text \n and \r, so the terminators are
                        // visible instead of breaking the line.
                        case 10:
                            sb.Append("\\n");
                            break;
                        case 13:
                            sb.Append("\\r");
                            break;
                        default:
                            sb.Append(string.Format("x{0:X2}",b));
                            binaryData = true;
                            break;
                    }
                }
            }
            sb.Append("\r\n");
            // Puts each part of a compound response on its own line; for example, "A 1;:B 2"
            // becomes "A 1;" followed by ":B 2" on the next line.
            sb.Replace(";:", ";\r\n:");
            txtConsoleOutput.AppendText(sb.ToString());
        }
        #endregion


        // ----------------------------------------------------------
        private void setupTabPanelForInstrRsrc()
        {

            // If there was an active instrument connection, close it.
            if (_consoleVi != null)
            {
                _consoleVi.Dispose();
                _consoleVi = null;
            }

            btnConnectDisconnect.Text = "Connect";
            // The only place the Connect button is enabled.
            btnConnectDisconnect.Enabled = true;

            // All command controls stay disabled until a session is opened.
            btnVisaClear.Enabled = false;
            btnVisaRead.Enabled = false;
            btnSend.Enabled = false;

            txtConsoleCommandLine.Enabled = false; 

            btnCmdIDN.Enabled = false;
            btnCmdESR.Enabled = false;
            btnCmdALLEV.Enabled = false;
            btnCmdSTB.Enabled = false;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposing components first and the base last keeps the order used by
                // designer-generated Dispose methods.
                components.Dispose();
            }
            // A session still connected is closed with the panel.
            if (disposing && _consoleVi != null)
            {
                _consoleVi.Dispose();
                _consoleVi = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a single-column table with four rows: a 3-pixel spacer, a 30-pixel row of
        /// shortcut query buttons, an output area that fills the remaining space with the
        /// connection controls on its right, and a 30-pixel command line row. The output box is
        /// read-only, and every instrument control starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCmdIDN = new System.Windows.Forms.Button();
            this.lblConsoleBytesToRead = new System.Windows.Forms.Label();
            this.btnCmdSTB = new System.Windows.Forms.Button();
            this.nudConsoleBytesToRead = new System.Windows.Forms.NumericUpDown();
            this.txtConsoleOutput = new System.Windows.Forms.TextBox();
            this.btnVisaRead = new System.Windows.Forms.Button();
            this.btnCmdALLEV = new System.Windows.Forms.Button();
            this.btnVisaClear = new System.Windows.Forms.Button();
            this.txtConsoleCommandLine = new System.Windows.Forms.TextBox();
            this.btnConnectDisconnect = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCmdESR = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.midRowTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.midRowRightColPanel = new System.Windows.Forms.Panel();
            this.topRowPanel = new System.Windows.Forms.Panel();
            this.bottomRowPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.nudConsoleBytesToRead)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.midRowTableLayoutPanel.SuspendLayout();
            this.midRowRightColPanel.SuspendLayout();
            this.topRowPanel.SuspendLayout();
            this.bottomRowPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCmdIDN
            // 
            this.btnCmdIDN.Enabled = false;
            this.btnCmdIDN.Location = new System.Drawing.Point(6, 3);
            this.btnCmdIDN.Name = "btnCmdIDN";
            this.btnCmdIDN.Size = new System.Drawing.Size(75, 23);
            this.btnCmdIDN.TabIndex = 30;
            this.btnCmdIDN.Text = "*IDN?";
            this.btnCmdIDN.UseVisualStyleBackColor = true;
            this.btnCmdIDN.Click += new System.EventHandler(this.btnCmdIDN_Click);
            // 
            // lblConsoleBytesToRead
            // 
            this.lblConsoleBytesToRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConsoleBytesToRead.AutoSize = true;
            this.lblConsoleBytesToRead.Location = new System.Drawing.Point(6, 78);
            this.lblConsoleBytesToRead.Name = "lblConsoleBytesToRead";
            this.lblConsoleBytesToRead.Size = new System.Drawing.Size(69, 13);
            this.lblConsoleBytesToRead.TabIndex = 28;
            this.lblConsoleBytesToRead.Text = "Bytes to read";
            // 
            // btnCmdSTB
            // 
            this.btnCmdSTB.Enabled = false;
            this.btnCmdSTB.Location = new System.Drawing.Point(251, 3);
            this.btnCmdSTB.Name = "btnCmdSTB";
            this.btnCmdSTB.Size = new System.Drawing.Size(75, 23);
            this.btnCmdSTB.TabIndex = 33;
            this.btnCmdSTB.Text = "*STB?";
            this.btnCmdSTB.UseVisualStyleBackColor = true;
            this.btnCmdSTB.Click += new System.EventHandler(this.btnCmdSTB_Click);
            // 
            // nudConsoleBytesToRead
            // 
            this.nudConsoleBytesToRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudConsoleBytesToRead.Location = new System.Drawing.Point(6, 97);
            this.nudConsoleBytesToRead.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudConsoleBytesToRead.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudConsoleBytesToRead.Name = "nudConsoleBytesToRead";
            this.nudConsoleBytesToRead.Size = new System.Drawing.Size(74, 20);
            this.nudConsoleBytesToRead.TabIndex = 27;
            this.nudConsoleBytesToRead.Value = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            // 
            // txtConsoleOutput
            // 
            this.txtConsoleOutput.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtConsoleOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConsoleOutput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsoleOutput.Location = new System.Drawing.Point(6, 0);
            this.txtConsoleOutput.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.txtConsoleOutput.Multiline = true;
            this.txtConsoleOutput.Name = "txtConsoleOutput";
            this.txtConsoleOutput.ReadOnly = true;
            this.txtConsoleOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtConsoleOutput.Size = new System.Drawing.Size(630, 301);
            this.txtConsoleOutput.TabIndex = 21;
            // 
            // btnVisaRead
            // 
            this.btnVisaRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVisaRead.Enabled = false;
            this.btnVisaRead.Location = new System.Drawing.Point(5, 123);
            this.btnVisaRead.Name = "btnVisaRead";
            this.btnVisaRead.Size = new System.Drawing.Size(75, 23);
            this.btnVisaRead.TabIndex = 26;
            this.btnVisaRead.Text = "VISA Read";
            this.btnVisaRead.UseVisualStyleBackColor = true;
            this.btnVisaRead.Click += new System.EventHandler(this.btnVisaRead_Click);
            // 
            // btnCmdALLEV
            // 
            this.btnCmdALLEV.Enabled = false;
            this.btnCmdALLEV.Location = new System.Drawing.Point(169, 3);
            this.btnCmdALLEV.Name = "btnCmdALLEV";
            this.btnCmdALLEV.Size = new System.Drawing.Size(75, 23);
            this.btnCmdALLEV.TabIndex = 32;
            this.btnCmdALLEV.Text = "ALLEV?";
            this.btnCmdALLEV.UseVisualStyleBackColor = true;
            this.btnCmdALLEV.Click += new System.EventHandler(this.btnCmdALLEV_Click);
            // 
            // btnVisaClear
            // 
            this.btnVisaClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVisaClear.Enabled = false;
            this.btnVisaClear.Location = new System.Drawing.Point(6, 32);
            this.btnVisaClear.Name = "btnVisaClear";
            this.btnVisaClear.Size = new System.Drawing.Size(75, 23);
            this.btnVisaClear.TabIndex = 25;
            this.btnVisaClear.Text = "VISA Clear";
            this.btnVisaClear.UseVisualStyleBackColor = true;
            this.btnVisaClear.Click += new System.EventHandler(this.btnVisaClear_Click);
            // 
            // txtConsoleCommandLine
            // 
            this.txtConsoleCommandLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsoleCommandLine.Enabled = false;
            this.txtConsoleCommandLine.Location = new System.Drawing.Point(86, 5);
            this.txtConsoleCommandLine.Name = "txtConsoleCommandLine";
            this.txtConsoleCommandLine.Size = new System.Drawing.Size(550, 20);
            this.txtConsoleCommandLine.TabIndex = 22;
            this.txtConsoleCommandLine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommandLine_KeyDown);
            // 
            // btnConnectDisconnect
            // 
            this.btnConnectDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnectDisconnect.Enabled = false;
            this.btnConnectDisconnect.Location = new System.Drawing.Point(6, 3);
            this.btnConnectDisconnect.Name = "btnConnectDisconnect";
            this.btnConnectDisconnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnectDisconnect.TabIndex = 24;
            this.btnConnectDisconnect.Text = "Connect";
            this.btnConnectDisconnect.UseVisualStyleBackColor = true;
            this.btnConnectDisconnect.Click += new System.EventHandler(this.btnConnectDisconnect_Click);
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.Enabled = false;
            this.btnSend.Location = new System.Drawing.Point(642, 4);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 23;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCmdESR
            // 
            this.btnCmdESR.Enabled = false;
            this.btnCmdESR.Location = new System.Drawing.Point(87, 3);
            this.btnCmdESR.Name = "btnCmdESR";
            this.btnCmdESR.Size = new System.Drawing.Size(75, 23);
            this.btnCmdESR.TabIndex = 31;
            this.btnCmdESR.Text = "*ESR?";
            this.btnCmdESR.UseVisualStyleBackColor = true;
            this.btnCmdESR.Click += new System.EventHandler(this.btnCmdESR_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Location = new System.Drawing.Point(5, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 29;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.midRowTableLayoutPanel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.topRowPanel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.bottomRowPanel, 0, 3);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(722, 364);
            this.tableLayoutPanel.TabIndex = 34;
            // 
            // midRowTableLayoutPanel
            // 
            this.midRowTableLayoutPanel.ColumnCount = 2;
            this.midRowTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.midRowTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.midRowTableLayoutPanel.Controls.Add(this.midRowRightColPanel, 1, 0);
            this.midRowTableLayoutPanel.Controls.Add(this.txtConsoleOutput, 0, 0);
            this.midRowTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midRowTableLayoutPanel.Location = new System.Drawing.Point(0, 33);
            this.midRowTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.midRowTableLayoutPanel.Name = "midRowTableLayoutPanel";
            this.midRowTableLayoutPanel.RowCount = 1;
            this.midRowTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.midRowTableLayoutPanel.Size = new System.Drawing.Size(722, 301);
            this.midRowTableLayoutPanel.TabIndex = 36;
            // 
            // midRowRightColPanel
            // 
            this.midRowRightColPanel.Controls.Add(this.btnConnectDisconnect);
            this.midRowRightColPanel.Controls.Add(this.lblConsoleBytesToRead);
            this.midRowRightColPanel.Controls.Add(this.btnVisaClear);
            this.midRowRightColPanel.Controls.Add(this.nudConsoleBytesToRead);
            this.midRowRightColPanel.Controls.Add(this.btnVisaRead);
            this.midRowRightColPanel.Location = new System.Drawing.Point(636, 0);
            this.midRowRightColPanel.Margin = new System.Windows.Forms.Padding(0);
            this.midRowRightColPanel.Name = "midRowRightColPanel";
            this.midRowRightColPanel.Size = new System.Drawing.Size(86, 155);
            this.midRowRightColPanel.TabIndex = 35;
            // 
            // topRowPanel
            // 
            this.topRowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topRowPanel.Controls.Add(this.btnCmdIDN);
            this.topRowPanel.Controls.Add(this.btnCmdESR);
            this.topRowPanel.Controls.Add(this.btnCmdALLEV);
            this.topRowPanel.Controls.Add(this.btnCmdSTB);
            this.topRowPanel.Location = new System.Drawing.Point(0, 3);
            this.topRowPanel.Margin = new System.Windows.Forms.Padding(0);
            this.topRowPanel.Name = "topRowPanel";
            this.topRowPanel.Size = new System.Drawing.Size(722, 30);
            this.topRowPanel.TabIndex = 35;
            // 
            // bottomRowPanel
            // 
            this.bottomRowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomRowPanel.Controls.Add(this.btnClear);
            this.bottomRowPanel.Controls.Add(this.btnSend);
            this.bottomRowPanel.Controls.Add(this.txtConsoleCommandLine);
            this.bottomRowPanel.Location = new System.Drawing.Point(0, 334);
            this.bottomRowPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bottomRowPanel.Name = "bottomRowPanel";
            this.bottomRowPanel.Size = new System.Drawing.Size(722, 30);
            this.bottomRowPanel.TabIndex = 35;
            // 
            // ConsoleTabPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ConsoleTabPanel";
            ((System.ComponentModel.ISupportInitialize)(this.nudConsoleBytesToRead)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.midRowTableLayoutPanel.ResumeLayout(false);
            this.midRowTableLayoutPanel.PerformLayout();
            this.midRowRightColPanel.ResumeLayout(false);
            this.midRowRightColPanel.PerformLayout();
            this.topRowPanel.ResumeLayout(false);
            this.bottomRowPanel.ResumeLayout(false);
            this.bottomRowPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCmdIDN;
        private System.Windows.Forms.Label lblConsoleBytesToRead;
        private System.Windows.Forms.Button btnCmdSTB;
        /// <summary>
        /// Its value sets the read size for both readToConsole and consoleQuery.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudConsoleBytesToRead;
        /// <summary>
        /// Receives the echoed commands, the responses and the error messages, and is cleared only
        /// by the Clear button.
        /// </summary>
        private System.Windows.Forms.TextBox txtConsoleOutput;
        private System.Windows.Forms.Button btnVisaRead;
        private System.Windows.Forms.Button btnCmdALLEV;
        private System.Windows.Forms.Button btnVisaClear;
        private System.Windows.Forms.TextBox txtConsoleCommandLine;
        private System.Windows.Forms.Button btnConnectDisconnect;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCmdESR;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel bottomRowPanel;
        private System.Windows.Forms.Panel topRowPanel;
        private System.Windows.Forms.Panel midRowRightColPanel;
        private System.Windows.Forms.TableLayoutPanel midRowTableLayoutPanel;
    }
}
