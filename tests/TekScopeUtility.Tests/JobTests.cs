/*
 * Drives the program's main window through its own buttons, menus and dialogs against simulated
 * scopes on loopback ports, and checks the results in controls, saved files and the simulator's
 * state. Most tests start a Sim, run their body through Ui.Run on the shared UI thread, pick the
 * instrument and tab with Ui.Select, then click controls found by their private field names. Work
 * done in the background is awaited with Ui.WaitFor. Modal dialogs must be given a handler through
 * Ui.OnDialog or Ui.FileDialog before the click that opens them. Tests that change
 * IVI_VISA_RESOURCES or the saved settings put them back in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TekScopeUtility.Forms;
using TekScopeUtility.TabPanels;
using Xunit;

namespace TekScopeUtility.Tests
{
    /// <summary>
    /// One test a job, started from the program's own controls against the simulated scope.
    /// </summary>
    public class JobTests
    {
        /// <summary>Runs the program's main window in a child process with "-a address"; returns what it showed.</summary>
        internal static string[] Start(string address, string table = "")
        {
            // Runs the test assembly itself under mono with "-a" and the address, quoting the path
            // so spaces survive, and captures its standard output.
            var start = new ProcessStartInfo("mono", "\"" + typeof(JobTests).Assembly.Location + "\" -a " + address)
            { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["IVI_VISA_RESOURCES"] = table;
            using (Process p = Process.Start(start))
            {
                // Standard output is read to the end before waiting, so a child that fills the
                // pipe cannot block while this side waits for it to exit.
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(30000));
                // The child writes its fields separated by '|'; a trailing separator yields an
                // empty last field, which the expected array in the theory below includes.
                return output.Trim().Split('|');
            }
        }

        /// <summary>
        /// An MDO model is expected to get a Digital tab and a DPO model not, which is the third
        /// field of the child's output.
        /// </summary>
        [Theory]
        [InlineData("MDO3104", "True")]
        [InlineData("DPO4104", "False")]
        public void StartWithAddress_SelectsInstrument(string model, string digitalTab)
        {
            // The second Sim argument is left at its default, so each simulator starts on a free
            // port chosen when it starts.
            using (var sim = new Sim(model))
            {
                // The USB-style name reaches no USB device; the table maps it to the simulator's
                // TCP port.
                const string name = "USB0::0x0699::0x0408::C012345::INSTR";
                string[] shown = Start(name, name + "=127.0.0.1:" + sim.Port);
                Assert.Equal(new[] { name, "TEKTRONIX, " + model + ", C012345, CF:91.1CT FV:v1.0.0", digitalTab, "" }, shown);
            }
        }

        [Fact]
        public void SelectInstrument_ScansRefreshesAndSelectsPickedRow()
        {
            using (var dpo = new Sim("DPO4104"))
            using (var mdo = new Sim())
            {
                string first = "USB0::0x0699::0x0401::C000001::INSTR=127.0.0.1:" + dpo.Port;
                string second = "TCPIP0::127.0.0.1::inst0::INSTR=127.0.0.1:" + mdo.Port;
                Environment.SetEnvironmentVariable("IVI_VISA_RESOURCES", first);
                try
                {
                    Ui.Run(form =>
                    {
                        string[][] rows = null;
                        // A dialog counts as scanned once Refresh is enabled again and every row's
                        // model column (cell 2) is filled in, so the grid is read only after
                        // identification finishes.
                        Func<Form, bool> scanned = f => f is SelectInstrument && Ui.F<Button>(f, "cmdRefresh").Enabled
                            && Ui.F<DataGridView>(f, "dgvVISAResourceList").Rows.Cast<DataGridViewRow>().All(r => (string)r.Cells[2].Value != "");
                        // Tick clears OnDialog as soon as it queues the handler, so the nested
                        // handler set inside the action is the one the refreshed dialog sees.
                        Ui.OnDialog = f => !scanned(f) ? null : (Action)(() =>
                        {
                            // The table is widened before Refresh is clicked, so the rescan lists
                            // both simulators: row 0 the DPO and row 1 the MDO.
                            Environment.SetEnvironmentVariable("IVI_VISA_RESOURCES", first + ";" + second);
                            Ui.Click(f, "cmdRefresh");
                            Ui.OnDialog = g => !scanned(g) ? null : (Action)(() =>
                            {
                                DataGridView grid = Ui.F<DataGridView>(g, "dgvVISAResourceList");
                                rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();
                                grid.Rows[1].Selected = true;
                                Ui.Click(g, "cmdOK");
                            });
                        });
                        // The click returns only after the modal dialog closes, while the timer
                        // keeps answering it, so rows is filled by the time the asserts run.
                        Ui.Click(form, "tsbSelectInstrument");

                        // Both simulators report the same serial and firmware; only the model
                        // tells the rows apart.
                        Assert.Equal(new[] { "USB0::0x0699::0x0401::C000001::INSTR", "TEKTRONIX", "DPO4104", "C012345", "CF:91.1CT FV:v1.0.0" }, rows[0]);
                        Assert.Equal(new[] { "TCPIP0::127.0.0.1::inst0::INSTR", "TEKTRONIX", "MDO3104", "C012345", "CF:91.1CT FV:v1.0.0" }, rows[1]);
                        Assert.Equal("TCPIP0::127.0.0.1::inst0::INSTR", Ui.Status(form, "tssVisaAddress"));
                        Assert.Equal("TEKTRONIX, MDO3104, C012345, CF:91.1CT FV:v1.0.0", Ui.Text(form, "txtInstrumentID"));
                        Assert.True(Ui.F<TabControl>(form, "tabControl").TabPages.ContainsKey("tabDigital"));
                    });
                }
                finally
                {
                    // Cleared so that later tests opening resources in this process do not see the
                    // table.
                    Environment.SetEnvironmentVariable("IVI_VISA_RESOURCES", null);
                }
            }
        }

        [Fact]
        public void HardCopy_FetchesShowsSavesAndCopies()
        {
            string file = Path.Combine(Ui.TempDir(), "screen.png");
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Ui.Select(form, sim.Address, "tabHardCopy");
                    var panel = Ui.F<Control>(form, "hardCopyTabPanel");
                    // Ink saver is ticked before the fetch, so the request sent to the scope
                    // carries it; the simulator's INKSAVER reply then shows 1.
                    Ui.F<CheckBox>(panel, "ckbxInkSaver").Checked = true;
                    Ui.Click(panel, "btnGetHardCopy");
                    var picture = Ui.F<PictureBox>(panel, "picBoxHardCopy");
                    Ui.WaitFor(() => picture.Image != null, "the hard copy");

                    Assert.Equal("Transfer Complete", Ui.Status(form, "StatusStripStatusMsg"));
                    Assert.Equal("1", sim.Ask("SAVE:IMAGE:INKSAVER?"));
                    // The pixel at (2, 2) of the fetched image must be white, which the test
                    // expects once ink saver is on.
                    Assert.Equal(System.Drawing.Color.White.ToArgb(), ((System.Drawing.Bitmap)picture.Image).GetPixel(2, 2).ToArgb());
                    // The handler is set before Save As because that click opens the modal file
                    // dialog and does not return until it closes.
                    Ui.FileDialog(file);
                    Ui.Click(panel, "btnSaveAs");
                    // The first four bytes of a PNG file are 0x89 followed by "PNG".
                    Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(file).Take(4));
                    Ui.F<ToolStripMenuItem>(panel, "hardCopyRightClickMenuCopy").PerformClick();
                    // Clipboard access needs an STA thread, which Ui.Run provides.
                    Assert.True(Clipboard.ContainsImage());
                });
        }

        [Fact]
        public void Waveform_GetsTickedSourcesAndSavesCsv()
        {
            string file = Path.Combine(Ui.TempDir(), "analog.csv");
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Ui.Select(form, sim.Address, "tabWaveform");
                    var panel = Ui.F<Control>(form, "analogWaveformTabPanel");
                    // CH3 is switched on in the simulator before Refresh, so the panel reads
                    // channels 1 to 3 as on and channel 4 as off.
                    sim.Ask("SELECT:CH3 ON");
                    Ui.Click(panel, "btnRefresh");
                    // The sources are read from the Data Logger panel's list, so this checks that
                    // Refresh on the waveform tab updates the list the logger uses.
                    Assert.Equal(new[] { true, true, true, false }, Ui.F<DataLoggerTabPanel>(form, "dataLoggerTabPanel").AnalogDataSources.Select(d => d.Enabled));
                    ((CheckBox)panel.Controls.Find("CH1", true)[0]).Checked = false;
                    Ui.Click(panel, "btnGetData");
                    Ui.WaitFor(() => Ui.Text(panel, "txtAnalogData") != "", "the waveforms");

                    Assert.Equal("Time    CH2 (V)    CH3 (V)", Ui.Text(panel, "txtAnalogHeader"));
                    string[] shown = Ui.Text(panel, "txtAnalogData").Split('\n');
                    // The display stops after 1000 rows and puts a note at index 1000, although
                    // the file gets every point.
                    Assert.Equal("Only displaying first 1000 points...", shown[1000]);
                    Ui.FileDialog(file);
                    Ui.Click(panel, "btnSaveAs");
                    string[][] csv = File.ReadAllLines(file).Select(l => l.Split(',')).ToArray();
                    Assert.Equal(new[] { "CH2 (V)", "CH3 (V)" }, csv[0].Skip(1));
                    // 10001 lines are a header plus 10000 points, matching the 10000-point record
                    // length in the setup listing.
                    Assert.Equal(10001, csv.Length);
                    // Both the display and the CSV put CH3 in column 2 here, since CH1 was
                    // unticked; the first point must agree to 4 decimal places.
                    Assert.Equal(double.Parse(shown[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[2]), double.Parse(csv[1][2]), 4);
                    Assert.InRange(csv.Skip(1).Max(r => double.Parse(r[1])), 3.2, 3.4);   // CH2: a 3.3 V square wave
                    Assert.InRange(csv.Skip(1).Max(r => double.Parse(r[2])), 1.4, 1.6);   // CH3: a 1.5 V triangle
                });
        }

        [Fact]
        public void Digital_GetsDataRestartsAcquisitionAndSavesCsv()
        {
            string file = Path.Combine(Ui.TempDir(), "digital.csv");
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Ui.Select(form, sim.Address, "tabDigital");
                    var panel = Ui.F<Control>(form, "digitalTabPanel");
                    Ui.Click(panel, "btnGetData");
                    Ui.WaitFor(() => Ui.Text(panel, "txtDigitalData") != "", "the digital data");

                    Assert.Equal("Timestamp    DIGITAL D[7..0]", Ui.Text(panel, "txtDigitalHeader"));
                    string[] rows = Ui.Text(panel, "txtDigitalData").Split('\n');
                    Assert.Equal("Only displaying first 1000 points...", rows[1000]);
                    // Each row is a 9-decimal timestamp with a three-digit exponent, four spaces,
                    // then 8 bits for D7 to D0; the optional \r allows CRLF lines split on '\n'.
                    Assert.All(rows.Take(1000), r => Assert.Matches(@"^-?\d\.\d{9}E[-+]\d{3}    [01]{8}\r?$", r));
                    // The acquisition must be running again after the digital fetch.
                    Assert.Equal("1", sim.Ask("ACQUIRE:STATE?"));
                    Ui.FileDialog(file);
                    Ui.Click(panel, "btnSaveAs");
                    string[] csv = File.ReadAllLines(file);
                    Assert.EndsWith(",DIGITAL D[7..0]", csv[0]);
                    Assert.Equal(10001, csv.Length);
                    // The bits of the first displayed row must equal the bits in the first data
                    // row of the file.
                    Assert.Equal(rows[0].Split(' ').Last().Trim(), csv[1].Split(',')[1]);
                });
        }

        [Fact]
        public void Measurements_GetsAndSavesCsv()
        {
            string file = Path.Combine(Ui.TempDir(), "meas.csv");
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Ui.Select(form, sim.Address, "tabMeasurements");
                    var panel = Ui.F<Control>(form, "measurementsTabPanel");
                    Ui.Click(panel, "btnGetMeasurements");
                    var list = Ui.F<ListView>(panel, "lvMeasurements");
                    Ui.WaitFor(() => list.Items.Count > 0, "the measurements");

                    string[][] rows = list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).ToArray();
                    // The list's columns are source, type, value and units; the value column is
                    // left out here and checked in range below.
                    Assert.Equal(new[] { "CH1 FREQUENCY Hz", "CH1 PK2PK V", "CH2 MEAN V", "CH2 AMPLITUDE V" }, rows.Select(r => r[0] + " " + r[1] + " " + r[3]));
                    // CH1 frequency must be near 1 kHz, and CH2 amplitude near the 3.3 V square
                    // wave.
                    Assert.InRange(double.Parse(rows[0][2]), 990, 1010);
                    Assert.InRange(double.Parse(rows[3][2]), 3.2, 3.4);
                    Ui.FileDialog(file);
                    Ui.Click(panel, "btnSaveAs");
                    string[] csv = File.ReadAllLines(file);
                    Assert.Equal("Timestamp,Source,Type,Value,Units", csv[0]);
                    // Each CSV row starts with a timestamp, so its columns 1 and 2 (source and
                    // type) are compared with the list's first two columns.
                    Assert.Equal(rows.Select(r => r[0] + "," + r[1]), csv.Skip(1).Select(l => string.Join(",", l.Split(',').Skip(1).Take(2))));
                });
        }

        [Fact]
        public void Setup_GetsSavesOpensAndSends()
        {
            string file = Path.Combine(Ui.TempDir(), "scope.set");
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Ui.Select(form, sim.Address, "tabSetup");
                    var panel = Ui.F<Control>(form, "setupTabPanel");
                    Ui.Click(panel, "btnGetSetup");
                    Ui.WaitFor(() => Ui.Text(panel, "txtSetupListing") != "", "the setup");
                    string setup = Ui.Text(panel, "txtSetupListing");
                    // Sim.Ask sends SET? without the *IDN? suffix because it contains '?', so the
                    // listing must equal the raw reply.
                    Assert.Equal(sim.Ask("SET?"), setup);
                    Ui.FileDialog(file);
                    Ui.Click(panel, "btnSaveSetup");
                    Assert.Equal(setup, File.ReadAllText(file));

                    // The saved file is edited to change the record length from 10000 to 20000;
                    // opening it must show that change, and sending it must reach the scope.
                    File.WriteAllText(file, setup.Replace(":HORIZONTAL:RECORDLENGTH 10000", ":HORIZONTAL:RECORDLENGTH 20000"));
                    Ui.FileDialog(file);
                    Ui.Click(panel, "btnOpenSetup");
                    // An opened setup is shown as one line per ';'-separated command, each ending
                    // in " ;", so the line count equals the number of parts of the original reply.
                    string[] lines = Ui.Text(panel, "txtSetupListing").Split(new[] { "\r\n" }, StringSplitOptions.None);
                    Assert.Equal(setup.Split(';').Length, lines.Length);
                    Assert.Contains(":HORIZONTAL:RECORDLENGTH 20000 ;", lines);
                    Ui.Click(panel, "btnSendSetup");
                    Assert.Equal("Send Setup Complete", Ui.Status(form, "StatusStripStatusMsg"));
                    Assert.Empty(Ui.Messages);
                    Assert.Equal("20000", sim.Ask("HORIZONTAL:RECORDLENGTH?"));
                });
        }

        /// <summary>Starts the Data Logger, saving the given items into dir as Base_....</summary>
        internal static Control StartLogger(TekScopeUtilityForm form, Sim sim, string dir, Action<Control> settings, params string[] items)
        {
            Ui.Select(form, sim.Address, "tabDataLogger");
            var panel = Ui.F<Control>(form, "dataLoggerTabPanel");
            // The save location and the base name "Base" give event files named
            // Base_0000_HardCopy.png and so on, which the tests look for.
            Ui.F<TextBox>(panel, "txtSaveLocation").Text = dir;
            Ui.F<TextBox>(panel, "txtBaseFilename").Text = "Base";
            foreach (string item in items)
                Ui.F<CheckBox>(panel, item).Checked = true;
            // The optional callback may change further panel settings after the items are ticked
            // and before Start is clicked.
            settings?.Invoke(panel);
            Ui.Click(panel, "btnStartStop");
            return panel;
        }

        [Fact]
        public void DataLogger_LogsEachItemOnTriggerUntilStop()
        {
            string dir = Ui.TempDir();
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Control panel = StartLogger(form, sim, dir, null, "ckbxSaveItemHardCopy", "ckbxSaveItemAnalogWaveforms", "cbxSaveItemDigitalWaveforms", "cbxSaveItemMeasurements");
                    // Only the Measurements file is waited for, and then all four files of event
                    // 0000 are checked.
                    Ui.WaitFor(() => File.Exists(Path.Combine(dir, "Base_0000_Measurements.csv")), "the first event's files");
                    Assert.NotEqual("0", Ui.Status(form, "StatusStripDataLoggerEventCount"));
                    Assert.Equal("Data Logger Running", Ui.Status(form, "StatusStripStatusMsg"));
                    Ui.Click(form, "btnBigStopButton");
                    // The button label changing back to "Start" is taken as the sign that the
                    // logger has stopped.
                    Ui.WaitFor(() => Ui.Text(panel, "btnStartStop") == "Start", "the logger to stop");

                    Assert.Equal("Data Logger Stopped", Ui.Status(form, "StatusStripStatusMsg"));
                    Assert.Empty(Ui.Messages);
                    Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(Path.Combine(dir, "Base_0000_HardCopy.png")).Take(4));
                    Assert.EndsWith(",CH1 (V),CH2 (V)", File.ReadLines(Path.Combine(dir, "Base_0000_Analog.csv")).First());
                    Assert.EndsWith(",DIGITAL D[7..0]", File.ReadLines(Path.Combine(dir, "Base_0000_Digital.csv")).First());
                    // 5 lines are the header plus the four measurements that the measurements test
                    // also sees.
                    Assert.Equal(5, File.ReadAllLines(Path.Combine(dir, "Base_0000_Measurements.csv")).Length);
                    // Stopping the logger must leave the scope acquiring continuously again
                    // (RUNSTOP).
                    Assert.Equal("RUNSTOP", sim.Ask("ACQUIRE:STOPAFTER?"));
                });
        }

        [Fact]
        public void Console_SendsCommandsAndReadsReplies()
        {
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Ui.Select(form, sim.Address, "tabConsole");
                    var panel = Ui.F<Control>(form, "consoleTabPanel");
                    var output = Ui.F<TextBox>(panel, "txtConsoleOutput");
                    Ui.Click(panel, "btnConnectDisconnect");
                    Assert.Equal("Disconnect", Ui.Text(panel, "btnConnectDisconnect"));
                    Ui.F<TextBox>(panel, "txtConsoleCommandLine").Text = "CH1:SCALE 0.5";
                    Ui.Click(panel, "btnSend");
                    Assert.Equal("0.5", sim.Ask("CH1:SCALE?"));
                    // With 10 bytes to read, the *IDN? send shows "TEKTRONIX," and the Read button
                    // the next 10 bytes, "MDO3104,C0"; VISA Clear then discards the rest of the
                    // reply.
                    Ui.F<NumericUpDown>(panel, "nudConsoleBytesToRead").Value = 10;
                    Ui.F<TextBox>(panel, "txtConsoleCommandLine").Text = "*IDN?";
                    Ui.Click(panel, "btnSend");
                    Ui.Click(panel, "btnVisaRead");
                    Ui.Click(panel, "btnVisaClear");
                    // Raised back to 4096 so the whole *ESR? reply, "0" and its newline, is read
                    // in one go.
                    Ui.F<NumericUpDown>(panel, "nudConsoleBytesToRead").Value = 4096;
                    Ui.Click(panel, "btnCmdESR");
                    Assert.Equal("CH1:SCALE 0.5\r\n*IDN?\r\nTEKTRONIX,\r\nMDO3104,C0\r\nVISA Clear\r\n*ESR?\r\n0\n\r\n", output.Text);
                    Ui.Click(panel, "btnClear");
                    Assert.Equal("", output.Text);
                    Ui.Click(panel, "btnConnectDisconnect");
                    Assert.False(Ui.F<Button>(panel, "btnSend").Enabled);
                });
        }

        [Fact]
        public void Options_AreKeptAndReadByTheTabs()
        {
            string dir = Ui.TempDir();
            // The settings object is reached by reflection, and its values are restored in finally
            // because the Options dialog saves them to the user's settings.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(TekScopeUtilityForm).Assembly.GetType("TekScopeUtility.Properties.Settings").GetProperty("Default").GetValue(null);
            string[] names = { "DefaultSaveLocationHardCopy", "DefaultSaveLocationWaveform", "DefaultSaveLocationDigital", "DefaultSaveLocationMeasurements", "DefaultSaveLocationDataLogging", "SerialBaudRate", "DataLogMeasTimestampsSubseconds" };
            object[] saved = names.Select(n => settings[n]).ToArray();
            try
            {
                using (var sim = new Sim())
                {
                    Ui.Run(form =>
                    {
                        Ui.OnDialog = f => f.Name != "Options" ? null : (Action)(() =>
                        {
                            foreach (string box in new[] { "txtDefLocHardCopy", "txtDefLocWaveform", "txtDefLocDigital", "txtDefLocMeasurements", "txtDefLocDataLogger" })
                                f.Controls.Find(box, true)[0].Text = dir;
                            f.Controls.Find("cbxSerialBaudRate", true)[0].Text = "19200";
                            ((CheckBox)f.Controls.Find("cbxMeasIncludeSubseconds", true)[0]).Checked = true;
                            ((Button)f.Controls.Find("cmdOK", true)[0]).PerformClick();
                        });
                        Ui.Click(form, "toolStripMenuItemOptions");
                    });
                    // Reload re-reads the stored settings, so the assert shows that OK saved them
                    // rather than only changing them in memory.
                    settings.Reload();
                    // The baud rate comes back as the integer 19200 and the subseconds option as a
                    // boolean.
                    Assert.Equal(new object[] { dir, dir, dir, dir, dir, 19200, true }, names.Select(n => settings[n]));
                    // A serial-style name mapped to the simulator lets the console open a serial
                    // session whose baud rate can be read.
                    Environment.SetEnvironmentVariable("IVI_VISA_RESOURCES", "ASRL1::INSTR=127.0.0.1:" + sim.Port);
                    // A second Ui.Run builds a new main window, which must pick up the saved
                    // folders and baud rate when created.
                    Ui.Run(form =>
                    {
                        // Each entry is "panel field.dialog field", split on '.' into the two
                        // names passed to F.
                        foreach (string dialog in new[] { "hardCopyTabPanel.saveFileDialogHardCopy", "analogWaveformTabPanel.saveFileDialogWaveform", "digitalTabPanel.saveFileDialogDigital", "measurementsTabPanel.saveFileDialogMeasurements" })
                            Assert.Equal(dir, Ui.F<FileDialog>(Ui.F<object>(form, dialog.Split('.')[0]), dialog.Split('.')[1]).InitialDirectory);
                        Assert.Equal(dir, Ui.Text(Ui.F<object>(form, "dataLoggerTabPanel"), "txtSaveLocation"));
                        Ui.Select(form, "ASRL1::INSTR", "tabConsole");
                        Ui.Click(form.Controls.Find("consoleTabPanel", true)[0], "btnConnectDisconnect");
                        Assert.Equal(19200, Ui.F<Ivi.Visa.ISerialSession>(form.Controls.Find("consoleTabPanel", true)[0], "_consoleVi").BaudRate);
                        string logDir = Ui.TempDir();
                        // The logger uses the simulator's TCP address while the console above
                        // holds the serial-style resource.
                        StartLogger(form, sim, logDir, null, "cbxSaveItemMeasurements");
                        Ui.WaitFor(() => File.Exists(Path.Combine(logDir, "Base_0000_Measurements.csv")), "the logger's measurements");
                        // With the subseconds option on, measurement timestamps carry
                        // milliseconds.
                        Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3},CH1,", File.ReadAllLines(Path.Combine(logDir, "Base_0000_Measurements.csv"))[1]);
                    });
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("IVI_VISA_RESOURCES", null);
                // Each setting is put back to the value read before the test, then saved so the
                // stored file is restored too.
                for (int i = 0; i < names.Length; i++) settings[names[i]] = saved[i];
                settings.Save();
            }
        }

        [Fact]
        public void About_ShowsNameAndVersion()
        {
            Ui.Run(form =>
            {
                string shown = null;
                Ui.OnDialog = f => !(f is AboutBox) ? null : (Action)(() =>
                {
                    // The product name and version labels are read before OK closes the box, since
                    // the dialog is gone once the click returns.
                    shown = Ui.Text(f, "lblProductName") + " " + Ui.Text(f, "lblVersion");
                    Ui.Click(f, "btnOK");
                });
                Ui.Click(form, "toolStripMenuItemAbout");
                // Combines the two label texts, so the product name and version label must give
                // exactly this string.
                Assert.Equal("TekScopeUtility Version 1.0.0.0", shown);
            });
        }
    
        [Fact]
        public void Exit_AsksWhileLoggerRunsThenCloses()
        {
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Control panel = StartLogger(form, sim, Ui.TempDir(), null, "cbxSaveItemMeasurements");
                    // With "No", the timer clicks the box's No button and the window must stay
                    // open.
                    Ui.Answer = "No";
                    Ui.Click(form, "toolStripMenuItemExit");
                    Assert.False(form.IsDisposed);
                    Ui.Answer = "Yes";
                    // With "Yes", exiting goes ahead and the main window is disposed.
                    Ui.Click(form, "toolStripMenuItemExit");
                    Assert.True(form.IsDisposed);
                    // The same question is recorded once for each of the two exit attempts.
                    Assert.Equal(Enumerable.Repeat("Data Logger is still running.  Are you sure you want to exit?", 2), Ui.Messages);
                    // Exiting while logging must still return the scope to continuous acquisition.
                    Assert.Equal("RUNSTOP", sim.Ask("ACQUIRE:STOPAFTER?"));
                });
        }
    }
}
