/*
 * Tests xUnit rules and error paths of the main form. Each test drives a TekScopeUtilityForm
 * inside Ui.Run, clicks named controls, then checks Ui.Messages, status-strip text, control state,
 * files written to a temporary directory and values read back through sim.Ask. Ui.OnDialog hooks
 * are assigned before the click that opens the dialog they react to. A Sim that a test disposes
 * part-way through is created outside a using block, so the later Dispose is the point where the
 * instrument goes away. JobTests supplies the shared start and data-logger helpers.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TekScopeUtility.Forms;
using Xunit;

namespace TekScopeUtility.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// The four expected values come in Probe's order: the status address stays at its prompt,
        /// the instrument ID is empty, there is no Digital tab, and the single message is the
        /// resource-not-present text.
        /// </summary>
        [Fact]
        public void Start_WithBadAddress_ShowsErrorAndSelectsNothing()
        {
            Assert.Equal(new[] { "Select Instrument", "", "False", "Insufficient location information or the requested device or resource is not present in the system." },
                JobTests.Start("USB0::0x0699::0x0408::C000000::INSTR"));
        }

        /// <summary>
        /// Each row pairs a reply with the refusal text. The three-field TEKTRONIX reply gets the
        /// "invalid or unsupported" wording, while the four-field non-TEKTRONIX reply and the
        /// TDS210 simulator both get "not supported".
        /// </summary>
        [Theory]
        [InlineData("TEKTRONIX,MDO3104,C012345", "Error: The selected resource is invalid or unsupported.  Please select another resource and try again.")]
        [InlineData("KEYSIGHT,MDO3104,C012345,1.0", "Error: The selected resource is not supported.  Please select another resource and try again.")]
        [InlineData(null, "Error: The selected resource is not supported.  Please select another resource and try again.")]
        public void SelectInstrument_RefusesReplyOfNoSupportedScope(string reply, string message)
        {
            // The null row uses the simulator built with "TDS210". The other rows point at the
            // FakeInstrument that answers with the row's reply; for the null row it gets an empty
            // string and goes unused.
            using (var sim = new Sim("TDS210"))
            using (var fake = new FakeInstrument(reply ?? ""))
                Ui.Run(form =>
                {
                    // The handler reacts only to a SelectInstrument dialog and returns null for
                    // every other form.
                    Ui.OnDialog = f => !(f is SelectInstrument) ? null : (Action)(() =>
                    {
                        Ui.F<TextBox>(f, "txtVISAResourceAddress").Text = reply == null ? sim.Address : fake.Address;
                        // The hook is swapped before OK is pressed. If this same dialog instance
                        // comes up again after the refusal, it is cancelled instead of re-entering
                        // this handler and typing the address again.
                        Ui.OnDialog = g => g == f ? () => Ui.Click(g, "cmdCancel") : (Action)null;
                        Ui.Click(f, "cmdOK");
                    });
                    Ui.Click(form, "tsbSelectInstrument");
                    // Exactly one message is expected, the refusal. After it, no instrument is
                    // valid and the ID box stays empty.
                    Assert.Equal(new[] { message }, Ui.Messages);
                    Assert.False(form.InstRsrc.IsValid);
                    Assert.Equal("", Ui.Text(form, "txtInstrumentID"));
                });
        }

        [Fact]
        public void SelectInstrument_WithNoResourcesFound_TakesTypedAddressOnEnter()
        {
            // The variable is cleared for this process before the simulator starts and before the
            // dialog lists resources. The test then expects an empty resource grid.
            Environment.SetEnvironmentVariable("IVI_VISA_RESOURCES", null);
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    // The sentinel values make the later assertions fail if the dialog handler
                    // never ran.
                    int rows = -1;
                    bool refreshEnabled = false;
                    Ui.OnDialog = f => !(f is SelectInstrument) ? null : (Action)(() =>
                    {
                        rows = Ui.F<DataGridView>(f, "dgvVISAResourceList").Rows.Count;
                        // Refresh is pressed with nothing found, and the button must still be
                        // enabled afterwards.
                        Ui.Click(f, "cmdRefresh");
                        refreshEnabled = Ui.F<Button>(f, "cmdRefresh").Enabled;
                        var box = Ui.F<TextBox>(f, "txtVISAResourceAddress");
                        // The typed address is padded with spaces. The status strip later shows
                        // the bare address, so the dialog trims it.
                        box.Text = " " + sim.Address + " ";
                        // The KeyDown handler is called directly with Return instead of clicking
                        // OK. This proves that Enter alone accepts the typed address.
                        Ui.Call(f, "txtVISAResourceAddress_KeyDown", box, new KeyEventArgs(Keys.Return));
                    });
                    Ui.Click(form, "tsbSelectInstrument");
                    Assert.Equal(0, rows);
                    Assert.True(refreshEnabled);
                    Assert.Empty(Ui.Messages);
                    Assert.Equal(sim.Address, Ui.Status(form, "tssVisaAddress"));
                });
        }

        /// <summary>
        /// With no instrument selected the form asks for a valid resource. With one selected that
        /// has since vanished, it reports the resource as not found.
        /// </summary>
        [Theory]
        [InlineData(false, "Select a valid resource and try again.")]
        [InlineData(true, "The selected resource could not be found in the system.  Make sure the selected resource is present and try again.")]
        public void Transfer_WithoutReachableInstrument_SaysSo(bool selected, string message)
        {
            // Not in a using block, because the simulator is disposed before the measurement
            // fetch.
            var sim = new Sim();
            Ui.Run(form =>
            {
                if (selected) Ui.Select(form, sim.Address, "tabMeasurements");
                else Ui.Tab(form, "tabMeasurements");
                sim.Dispose();
                Ui.Click(Ui.F<Control>(form, "measurementsTabPanel"), "btnGetMeasurements");
                Assert.Equal(new[] { message }, Ui.Messages);
            });
        }

        /// <summary>
        /// Cancelling a second fetch must keep the first image object and leave Save As usable.
        /// </summary>
        [Fact]
        public void HardCopy_CancelKeepsThePreviousImage()
        {
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Ui.Select(form, sim.Address, "tabHardCopy");
                    var panel = Ui.F<Control>(form, "hardCopyTabPanel");
                    var picture = Ui.F<PictureBox>(panel, "picBoxHardCopy");
                    Ui.Click(panel, "btnGetHardCopy");
                    Ui.WaitFor(() => picture.Image != null, "the first hard copy");
                    System.Drawing.Image first = picture.Image;
                    // The same ProgressDialog instance is reused between fetches, so a handler
                    // attached after the first fetch affects only the second one.
                    ProgressDialog dialog = form.LongOpProgressDialog;
                    // Cancel is clicked whenever the dialog becomes visible, which aborts the
                    // second fetch as soon as it starts.
                    dialog.VisibleChanged += (s, e) => { if (dialog.Visible) Ui.Click(dialog, "btnCancel"); };
                    Ui.Click(panel, "btnGetHardCopy");
                    Ui.WaitFor(() => Ui.Status(form, "StatusStripStatusMsg") == "Hard Copy Canceled", "the cancel");
                    Ui.WaitFor(() => !dialog.Visible, "the progress dialog to close");
                    // Assert.Same checks reference identity: the PictureBox must not get a new
                    // image object, not merely an equal one.
                    Assert.Same(first, picture.Image);
                    Assert.True(Ui.F<Button>(panel, "btnSaveAs").Enabled);
                });
        }

        /// <summary>
        /// Each row pairs a file type number with the expected first two bytes of the saved file.
        /// </summary>
        [Theory]
        [InlineData(1, "BM")]
        [InlineData(3, "\xFF\xD8")]
        public void HardCopy_SaveAsWritesTheChosenFileType(int type, string start)
        {
            // The name has no extension. The check reads whatever single file lands in the
            // directory, so an extension the save adds does not matter.
            string file = Path.Combine(Ui.TempDir(), "screen");
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Ui.Select(form, sim.Address, "tabHardCopy");
                    var panel = Ui.F<Control>(form, "hardCopyTabPanel");
                    Ui.Click(panel, "btnGetHardCopy");
                    Ui.WaitFor(() => Ui.F<Button>(panel, "btnSaveAs").Enabled, "the hard copy");
                    Ui.FileDialog(file, type);
                    Ui.Click(panel, "btnSaveAs");
                    // Single() requires that the directory holds exactly the saved file. Each
                    // character of start is cast to a byte and compared with the file's first two
                    // bytes.
                    Assert.Equal(start.Select(c => (byte)c), File.ReadAllBytes(Directory.GetFiles(Path.GetDirectoryName(file)).Single()).Take(2));
                });
        }

        /// <summary>
        /// One row presses Get Data with no source ticked. The other presses Save As before
        /// anything has been fetched.
        /// </summary>
        [Theory]
        [InlineData("btnGetData", "No analog sources selected.  Select one or more sources and try again.")]
        [InlineData("btnSaveAs", "No data to save.  Fetch some data and try again!")]
        public void Waveform_WithNothingTickedOrFetched_SaysSo(string button, string message)
        {
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Ui.Select(form, sim.Address, "tabWaveform");
                    var panel = Ui.F<Control>(form, "analogWaveformTabPanel");
                    // Unticks every CheckBox anywhere under dataSourceSelector, so no analog
                    // source remains selected.
                    foreach (CheckBox box in Ui.All(Ui.F<Control>(panel, "dataSourceSelector")).OfType<CheckBox>()) box.Checked = false;
                    Ui.Click(panel, button);
                    Assert.Equal(new[] { message }, Ui.Messages);
                });
        }

        [Fact]
        public void Digital_WithNoChannelOn_SaysSoAndLeavesStoppedScopeStopped()
        {
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Ui.Select(form, sim.Address, "tabDigital");
                    // Builds "SELECT:D0 OFF;:SELECT:D1 OFF;…;:SELECT:D7 OFF;:ACQUIRE:STATE STOP",
                    // which turns all eight digital channels D0–D7 off and stops acquisition.
                    sim.Ask(string.Join(";:", Enumerable.Range(0, 8).Select(d => "SELECT:D" + d + " OFF")) + ";:ACQUIRE:STATE STOP");
                    var panel = Ui.F<Control>(form, "digitalTabPanel");
                    Ui.Click(panel, "btnGetData");
                    Ui.WaitFor(() => Ui.Messages.Count > 0, "the message");
                    Assert.Equal(new[] { "There are no active digital channels with data available." }, Ui.Messages);
                    Assert.False(Ui.F<Button>(panel, "btnSaveAs").Enabled);
                    // A reply of "0" shows the acquisition is still stopped after the failed
                    // fetch.
                    Assert.Equal("0", sim.Ask("ACQUIRE:STATE?"));
                });
        }

        [Fact]
        public void Setup_OpenSplitsCommandsAndSendListsTheErrors()
        {
            string file = Path.Combine(Ui.TempDir(), "bad.set");
            // The file mixes CRLF, a blank line, bare LF and one line holding three ";:"-joined
            // commands, one of which is invalid.
            File.WriteAllText(file, "*RST\r\n\r\nHORIZONTAL:RECORDLENGTH 5000\nBOGUS 1;:CH1:SCALE 2;:CH2:SCALE 0.5\n");
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    sim.Ask("CH3:SCALE 5");
                    Ui.Select(form, sim.Address, "tabSetup");
                    var panel = Ui.F<Control>(form, "setupTabPanel");
                    Ui.FileDialog(file);
                    Ui.Click(panel, "btnOpenSetup");
                    // Only the ";:" joins are split: "BOGUS 1;:CH1:SCALE 2" becomes "BOGUS 1
                    // ;\r\n:CH1:SCALE 2". The existing line breaks and the blank line are kept as
                    // they were.
                    Assert.Equal("*RST\r\n\r\nHORIZONTAL:RECORDLENGTH 5000\nBOGUS 1 ;\r\n:CH1:SCALE 2 ;\r\n:CH2:SCALE 0.5\n", Ui.Text(panel, "txtSetupListing"));
                    Ui.Click(panel, "btnSendSetup");
                    // Only the failing BOGUS command is reported, under the Notice heading, even
                    // though it shared a line with two valid commands.
                    Assert.Equal(new[] { "Notice: Not all settings could be applied.\r\n\r\nInstrument Reports:\r\nUndefined header; Command: BOGUS 1\n" }, Ui.Messages);
                    // Reading 5000, 2 and 0.5 shows that sending continued past the error. CH3
                    // reading 1 instead of the 5 set earlier shows the leading *RST took effect.
                    Assert.Equal("5000;2;0.5;1", sim.Ask("HORIZONTAL:RECORDLENGTH?;:CH1:SCALE?;:CH2:SCALE?;:CH3:SCALE?"));
                });
        }

        [Fact]
        public void Setup_CancelStopsSendingAfterTheCurrentLine()
        {
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Ui.Select(form, sim.Address, "tabSetup");
                    var panel = Ui.F<Control>(form, "setupTabPanel");
                    // Two lines: the first holds three commands ending in *WAI, the second sets
                    // CH1:SCALE 2.
                    Ui.F<TextBox>(panel, "txtSetupListing").Text = "TRIGGER:A:MODE NORMAL;:ACQUIRE:STOPAFTER SEQUENCE;:*WAI\r\nCH1:SCALE 2";
                    // Cancel is clicked as soon as the progress dialog appears.
                    Ui.OnDialog = f => f is ProgressDialog ? () => Ui.Click(f, "btnCancel") : (Action)null;
                    Ui.Click(panel, "btnSendSetup");
                    // NORMAL shows the first line was applied. CH1 still reading 1 shows the
                    // second line was never sent.
                    Assert.Equal("NORMAL;1", sim.Ask("TRIGGER:A:MODE?;:CH1:SCALE?"));
                    Assert.Equal("Send Setup Canceled", Ui.Status(form, "StatusStripStatusMsg"));
                });
        }

        [Fact]
        public void Setup_LostConnectionDuringSendIsReported()
        {
            var sim = new Sim();
            Ui.Run(form =>
            {
                Ui.Select(form, sim.Address, "tabSetup");
                var panel = Ui.F<Control>(form, "setupTabPanel");
                Ui.F<TextBox>(panel, "txtSetupListing").Text = "TRIGGER:A:MODE NORMAL;:ACQUIRE:STOPAFTER SEQUENCE;:*WAI\r\nCH1:SCALE 2";
                // Disposing the simulator when the progress dialog appears cuts the connection in
                // the middle of the send.
                Ui.OnDialog = f => f is ProgressDialog ? sim.Dispose : (Action)null;
                Ui.Click(panel, "btnSendSetup");
                Assert.Equal(new[] { "A fatal error occured while communicating with the instrument." }, Ui.Messages);
                Assert.Equal("Send Setup Error", Ui.Status(form, "StatusStripStatusMsg"));
            });
        }

        /// <summary>
        /// Each row makes one setup operation fail against a vanished instrument, then checks that
        /// the other operation works normally once an instrument is back.
        /// </summary>
        [Theory]
        [InlineData("btnGetSetup", "btnSendSetup")]
        [InlineData("btnSendSetup", "btnGetSetup")]
        public void Setup_FailedOpenLeavesTheNextOperationAlone(string failed, string next)
        {
            // Not in a using block, because it is disposed early and its port is reused by the
            // replacement.
            var sim = new Sim();
            Ui.Run(form =>
            {
                Ui.Select(form, sim.Address, "tabSetup");
                var panel = Ui.F<Control>(form, "setupTabPanel");
                var listing = Ui.F<TextBox>(panel, "txtSetupListing");
                listing.Text = "CH1:SCALE 2";
                sim.Dispose();
                Ui.Click(panel, failed);
                // The replacement listens on the same port, so the address the form already holds
                // reaches it.
                using (var back = new Sim(port: sim.Port))
                {
                    listing.Text = "CH1:SCALE 2";
                    Ui.Click(panel, next);
                    // After a send, the listing is untouched. After a get, it equals the
                    // replacement's SET? reply.
                    Assert.Equal(next == "btnSendSetup" ? "CH1:SCALE 2" : back.Ask("SET?"), listing.Text);
                    // A send applies CH1:SCALE 2. A get leaves the default 1, showing the failed
                    // send did not run later.
                    Assert.Equal(next == "btnSendSetup" ? "2" : "1", back.Ask("CH1:SCALE?"));
                }
            });
        }

        [Fact]
        public void Console_HistoryRecallsDistinctCommandsWithUpAndDown()
        {
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Ui.Select(form, sim.Address, "tabConsole");
                    var panel = Ui.F<Control>(form, "consoleTabPanel");
                    var line = Ui.F<TextBox>(panel, "txtConsoleCommandLine");
                    Ui.Click(panel, "btnConnectDisconnect");
                    // Invokes the KeyDown handler directly with the given key and returns the
                    // command line's text afterwards.
                    Func<Keys, string> key = k => { Ui.Call(panel, "txtCommandLine_KeyDown", line, new KeyEventArgs(k)); return line.Text; };
                    // With an empty history, Up leaves the line empty.
                    Assert.Equal("", key(Keys.Up));
                    // The repeated "HEADER 0" is stored once and the blank " " is not stored, so
                    // history holds VERBOSE 1, HEADER 0 and *CLS.
                    foreach (string command in new[] { "*CLS", "HEADER 0", "HEADER 0", " ", "VERBOSE 1" })
                    {
                        line.Text = command;
                        key(Keys.Return);
                    }
                    Keys[] keys = { Keys.Up, Keys.Up, Keys.Up, Keys.Up, Keys.Down, Keys.Down, Keys.Down };
                    // Up walks from newest to oldest and stays at *CLS past the end. Down walks
                    // back, and one step past the newest clears the line.
                    Assert.Equal(new[] { "VERBOSE 1", "HEADER 0", "*CLS", "*CLS", "HEADER 0", "VERBOSE 1", "" }, keys.Select(key).ToArray());
                });
        }

        [Fact]
        public void Console_ReadShowsLineEndsAndControlBytesEscaped()
        {
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Ui.Select(form, sim.Address, "tabConsole");
                    // The labels hold a carriage return and a 0x01 byte, stored before the console
                    // connects.
                    sim.Ask("CH1:LABEL \"A\rB\";:CH2:LABEL \"C\u0001D\"");
                    var panel = Ui.F<Control>(form, "consoleTabPanel");
                    Ui.Click(panel, "btnConnectDisconnect");
                    foreach (string command in new[] { "*IDN?", "HEADER 1;:CH1:LABEL?;:CH2:LABEL?" })
                    {
                        Ui.F<TextBox>(panel, "txtConsoleCommandLine").Text = command;
                        Ui.Click(panel, "btnSend");
                    }
                    // Each command is echoed before its reply, and line ends in replies show as \n
                    // or \r. Once the 0x01 byte appears, the rest of the reply shows as xHH codes:
                    // D as x44, the quote as x22, the newline as x0A.
                    Assert.Equal("*IDN?\r\nTEKTRONIX,MDO3104,C012345,CF:91.1CT FV:v1.0.0\\n\r\nHEADER 1;:CH1:LABEL?;:CH2:LABEL?\r\n:CH1:LABEL \"A\\rB\";\r\n:CH2:LABEL \"Cx01 x44 x22 x0A\r\n",
                        Ui.Text(panel, "txtConsoleOutput"));
                });
        }

        [Theory]
        [InlineData("ElapsedTime")]
        [InlineData("DateTime")]
        [InlineData("AcqLimit")]
        public void DataLogger_StopsByItselfOnStopCondition(string condition)
        {
            string dir = Ui.TempDir();
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    Control panel = JobTests.StartLogger(form, sim, dir, p =>
                    {
                        // Index 1 picks elapsed time, 2 picks date/time and 0 leaves only the
                        // acquisition limit.
                        Ui.F<ComboBox>(p, "cmbxStopConditionStopAfter").SelectedIndex = condition == "ElapsedTime" ? 1 : condition == "DateTime" ? 2 : 0;
                        Ui.F<NumericUpDown>(p, "nudStopConditionDurationMinutes").Value = 0;
                        // Only the tested condition is set to fire quickly. The elapsed case gets
                        // 1 second, the others a 1-hour duration that cannot be reached.
                        Ui.F<NumericUpDown>(p, condition == "ElapsedTime" ? "nudStopConditionDurationSeconds" : "nudStopConditionDurationHours").Value = 1;
                        // The stop time is 1 second ahead only in the date/time case; otherwise it
                        // is an hour away.
                        Ui.F<DateTimePicker>(p, "dtpStopConditionDateTimeDateTime").Value = DateTime.Now.AddSeconds(condition == "DateTime" ? 1 : 3600);
                        Ui.F<CheckBox>(p, "ckbxStopConditionsLimitAcqs").Checked = condition == "AcqLimit";
                        Ui.F<NumericUpDown>(p, "nudStopConditionsLimitAcqCount").Value = 2;
                    }, "cbxSaveItemMeasurements");
                    // The button text returning to "Start" without a Stop click means the logger
                    // stopped itself.
                    Ui.WaitFor(() => Ui.Text(panel, "btnStartStop") == "Start", "the stop condition", 10000);
                    Assert.Empty(Ui.Messages);
                    string[] files = Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f).ToArray();
                    // The acquisition limit of 2 gives exactly files 0000 and 0001. The timed
                    // cases only bound the count, since it depends on timing.
                    if (condition == "AcqLimit")
                        Assert.Equal(new[] { "Base_0000_Measurements.csv", "Base_0001_Measurements.csv" }, files);
                    else
                        Assert.InRange(files.Length, 1, 4);
                });
        }

        [Fact]
        public void DataLogger_OnTimerNamesFilesWithDateTimeAndFormat()
        {
            string dir = Ui.TempDir();
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    DateTime started = DateTime.Now;
                    Control panel = JobTests.StartLogger(form, sim, dir, p =>
                    {
                        Ui.F<CheckBox>(p, "ckbxSaveOnTrigger").Checked = false;
                        Ui.F<CheckBox>(p, "ckbxSaveOnTimer").Checked = true;
                        Ui.F<NumericUpDown>(p, "nudTimerIntervalSeconds").Value = 1;
                        Ui.F<ComboBox>(p, "cmbxSaveItemHardCopyFormat").SelectedIndex = 2;
                        Ui.F<CheckBox>(p, "ckbxDateTimeInFilename").Checked = true;
                    }, "ckbxSaveItemHardCopy");
                    Ui.WaitFor(() => Directory.GetFiles(dir).Length > 0, "the timer event");
                    // The first save comes no earlier than about one timer interval, so saving is
                    // not immediate at start. The 0.9 s bound leaves slack.
                    Assert.True(DateTime.Now - started > TimeSpan.FromSeconds(0.9));
                    Ui.Click(panel, "btnStartStop");
                    Ui.WaitFor(() => Ui.Text(panel, "btnStartStop") == "Start", "the logger to stop");

                    string file = Path.GetFileName(Directory.GetFiles(dir).Single());
                    Assert.Matches(@"^Base_0000_HardCopy_\d{8}_\d{6}\.jpg$", file);
                    // The date/time starts at index 19, after "Base_0000_HardCopy_", and spans 15
                    // characters of yyyyMMdd_HHmmss. The lower bound is one second early because
                    // the name drops fractions of a second.
                    Assert.InRange(DateTime.ParseExact(file.Substring(19, 15), "yyyyMMdd_HHmmss", null), started.AddSeconds(-1), DateTime.Now);
                    Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(Path.Combine(dir, file)).Take(2));
                });
        }

        [Fact]
        public void DataLogger_ErrorStopsItAndIsLogged()
        {
            string dir = Ui.TempDir();
            // Not in a using block, because it is disposed after the first event to make the next
            // one fail.
            var sim = new Sim();
            Ui.Run(form =>
            {
                Control panel = JobTests.StartLogger(form, sim, dir, null, "cbxSaveItemMeasurements");
                Ui.WaitFor(() => File.Exists(Path.Combine(dir, "Base_0000_Measurements.csv")), "the first event");
                sim.Dispose();
                Ui.WaitFor(() => Ui.Text(panel, "btnStartStop") == "Start", "the logger to stop");
                Assert.Equal(new[] { "Data logger stopped due to error.  Please check the log file for details." }, Ui.Messages);
                // The error must also be written to Base_DataLoggerLog.txt in the log directory.
                Assert.NotEmpty(File.ReadAllText(Path.Combine(dir, "Base_DataLoggerLog.txt")));
            });
        }

        [Fact]
        public void DataLogger_RefusesAnalogLoggingInFastAcqMode()
        {
            using (var sim = new Sim())
                Ui.Run(form =>
                {
                    // Fast acquisition is switched on before the logger starts with analog
                    // waveforms as the save item.
                    sim.Ask("FASTACQ:STATE ON");
                    Control panel = JobTests.StartLogger(form, sim, Ui.TempDir(), null, "ckbxSaveItemAnalogWaveforms");
                    Assert.Equal(new[] { "FastAcq Mode is not supported." }, Ui.Messages);
                    Assert.Equal("Start", Ui.Text(panel, "btnStartStop"));
                    // The logger never started, so the button still reads Start and the save-item
                    // group stays editable.
                    Assert.True(Ui.F<Control>(panel, "grpSaveItems").Enabled);
                });
        }
    }
}
