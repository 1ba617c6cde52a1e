/*
 * Drives each tab of the device window end to end against the device served on the fixture's
 * pseudo-terminal. Most tests build a device, take its form from GetForm, show it and connect it
 * at 9600 baud, then fill controls, click buttons through UI and compare the texts shown. Register
 * values are written first through the device library. The served device only keeps a register
 * memory, so what a widget reads is what the test wrote. Dispose disconnects and disposes whatever
 * the test left in the fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using WELRATRA;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One test for each job of the program, through its window against the device's stand-in.
    /// </summary>
    [Collection("Device")]
    public class JobTests : IDisposable
    {
        /// <summary>
        /// One fixture, and so one port, serves every test of the "Device" collection.
        /// </summary>
        private readonly DeviceFixture myFixture;
        /// <summary>
        /// Set by Open or by a test itself, so that Dispose can disconnect it.
        /// </summary>
        private EMC_DEVICE_TORVAVO myDevice;
        private Form myForm;

        /// <summary>
        /// The 6613 with the MinMax and DC tabs of a part that supports them.
        /// </summary>
        public class MinMaxDevice : EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20
        {
            /// <summary>
            /// The base sets up the 6613's addresses first; turning the two flags on afterwards
            /// makes GetForm add the MinMax and DC tabs.
            /// </summary>
            protected override void InitAddresses()
            {
                base.InitAddresses();
                supports_minmax = true;
                supports_dc = true;
            }
        }

        public JobTests(DeviceFixture lFixture)
        {
            myFixture = lFixture;
        }

        /// <summary>
        /// Shows the device's window and connects it to the stand-in.
        /// </summary>
        private Form Open(EMC_DEVICE_TORVAVO lDevice)
        {
            myDevice = lDevice;
            myForm = lDevice.GetForm();
            myForm.Show();
            lDevice.Connect(myFixture.Port, 9600);
            return myForm;
        }

        public void Dispose()
        {
            // Tests that build no device, or fail before Open, leave these fields null.
            if (myDevice != null)
            {
                myDevice.Disconnect();
            }
            if (myForm != null)
            {
                myForm.Dispose();
            }
        }

        public static string[] Tabs(Form lForm)
        {
            // Works only on forms derived from FORM_EMC_DEVICE, and gives the tab captions in
            // their order.
            return ((FORM_EMC_DEVICE)lForm).tabControl1.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
        }

        [Fact]
        public void Start_OpensTheWindowWithTheTabsTheDeviceSupports()
        {
            EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20 device = new EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20();
            Form form = device.GetForm();
            Assert.IsType<FORM_EMC_DEVICE_TORVAVO>(form);
            Assert.Equal(new[] { "TORVAVO Commands", "Info", "Direct", "Metrology", "Energy", "Boot Loader" }, Tabs(form));

            form.Show();
            form.Close();
            // A closed form is not handed out again: GetForm builds a new one.
            Assert.NotSame(form, device.GetForm());

            // From the sixth tab on, the plain TORVAVO device shows Boot Loader and then Auto
            // Reporting, which the 6613 form above lacks.
            Assert.Equal(new[] { "Boot Loader", "Auto Reporting" }, Tabs(new EMC_DEVICE_TORVAVO().GetForm()).Skip(5));
            // The two flags put MinMax and DC at the sixth and seventh places, where the 6613 form
            // otherwise has Boot Loader.
            Assert.Equal(new[] { "MinMax", "DC" }, Tabs(new MinMaxDevice().GetForm()).Skip(5).Take(2));
        }

        [Fact]
        public void ConnectionMenu_OpensTheChosenPortAndClosesIt()
        {
            myDevice = new EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20();
            myForm = myDevice.GetForm();
            myForm.Show();
            ToolStripMenuItem connection = (ToolStripMenuItem)UI.Find<MenuStrip>(myForm, "menuStrip1").Items["connectionToolStripMenuItem"];
            ToolStripItem status = UI.Find<MenuStrip>(myForm, "menuStrip1").Items["statusToolStripMenuItem"];

            // The port dialog is answered as a user does: a cancel first, then the typed path.
            foreach (bool cancel in new[] { true, false })
            {
                // The connect item opens a modal dialog. ClickAndAnswer polls for that dialog
                // every 100 ms, then types the port and presses Cancel or Accept.
                UI.ClickAndAnswer(() => connection.DropDownItems["connectToolStripMenuItem"].PerformClick(), dialog =>
                {
                    UI.Find<ComboBox>(dialog, "comboBoxPort").Text = myFixture.Port;
                    (cancel ? dialog.CancelButton : dialog.AcceptButton).PerformClick();
                });
                // A cancel leaves the port closed, and an accept opens the typed path.
                Assert.Equal(!cancel, myDevice.IsOpen);
            }

            Assert.Equal(EMC_DEVICE_COM.INTERACTIVE, myDevice.GetMELLENEXtate());
            Assert.Contains(myFixture.Port, myDevice.GetMELLENEXtatus());
            Assert.Contains(myFixture.Port, status.Text);

            connection.DropDownItems["disconnectToolStripMenuItem"].PerformClick();
            Assert.False(myDevice.IsOpen);
            Assert.Equal("DISCONNECTED", status.Text);

            // A path that does not exist throws nothing here; the device just stays closed and the
            // status stays "DISCONNECTED".
            myDevice.Connect(myFixture.Port + ".missing", 9600);
            Assert.False(myDevice.IsOpen);
            Assert.Equal("DISCONNECTED", status.Text);
        }

        [Fact]
        public void Info_ShowsTheProgramAndAPicture()
        {
            Form form = new EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20().GetForm();
            myForm = form;
            // The Info tab is filled when the form is built, without showing or connecting it.
            Assert.NotEqual("", UI.Text(form, "textBoxProductName"));
            Assert.NotEqual("", UI.Text(form, "textBoxProductVersion"));
            Assert.NotNull(UI.Find<PictureBox>(form, "pictureBox1").Image);
        }

        [Fact]
        public void Direct_WritesAndReadsRegisters()
        {
            Control w = UI.Find<Control>(Open(new EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20()), "widget_GetSetRegister1");
            // Register 0x600 lies outside every range the device's clear and reset commands zero.
            UI.Find<TextBox>(w, "textBoxAddress").Text = "0600";
            foreach (string width in new[] { "32", "D" })
            {
                // Each width writes a value, clears the box and reads it back, so equal text means
                // the value went to the device and came back.
                string value = width == "D" ? "-2.5" : "12345678";
                UI.Find<TextBox>(w, "textBoxRegister" + width).Text = value;
                UI.Click(w, "buttonSetRegister" + width);
                Assert.Equal("PASS", UI.Text(w, "textBoxResponse"));
                UI.Find<TextBox>(w, "textBoxRegister" + width).Text = "";
                UI.Click(w, "buttonGetRegister" + width);
                Assert.Equal(value, UI.Text(w, "textBoxRegister" + width));
            }

            // Input that is not hex is refused before anything is sent.
            UI.Find<TextBox>(w, "textBoxAddress").Text = "06X0";
            // Clearing the monitor first limits the empty check below to the refused click.
            myDevice.ClearConnectionMonitor();
            UI.Click(w, "buttonGetRegister32");
            Assert.Equal("Input Data Format Error", UI.Text(w, "textBoxResponse"));
            Assert.Equal("", myDevice.ReadExistingMonitor());
        }

        [Fact]
        public void Metrology_ShowsTheChosenPhaseScaled()
        {
            Control w = UI.Find<Control>(Open(new EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20()), "widget_Metrology1");
            // The test relies on 0x510 and 0x572 being phase 1's voltage and power-factor
            // registers. 230500 / 1000 shows "230.5", and 0xFC18 read as signed 16 bits is -1000,
            // which shows "-1".
            Assert.True(myDevice.SetRegister32(0x510, 230500));
            Assert.True(myDevice.SetRegister16(0x572, 0xFC18));
            UI.Find<NumericUpDown>(w, "numericUpDownPhase").Value = 1;
            UI.Click(w, "buttonGetV");
            UI.Click(w, "buttonGetPF");
            Assert.Equal("230.5", UI.Text(w, "textBoxGetV"));
            Assert.Equal("-1", UI.Text(w, "textBoxGetPF"));
        }

        [Fact]
        public void Energy_ReadsAndClearsTheAccumulators()
        {
            Control w = UI.Find<Control>(Open(new EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20()), "widget_Energy1");
            // 5000 and 7500 show as "5" and "7.5", and EP shows their difference, 7.5 - 5 = "2.5".
            Assert.True(myDevice.SetRegister32(0x530, 5000));
            Assert.True(myDevice.SetRegister32(0x540, 7500));
            UI.Click(w, "buttonGetEPI");
            UI.Click(w, "buttonGetEPE");
            UI.Click(w, "buttonGetEP");
            Assert.Equal(new[] { "5", "7.5", "2.5" }, new[] { "EPI", "EPE", "EP" }.Select(q => UI.Text(w, "textBoxGet" + q)));

            // The clear command makes the device zero 0x530 to 0x56F, so 0x540 reads back as 0.
            UI.Click(w, "buttonClear");
            UI.Click(w, "buttonGetEPE");
            Assert.Equal("0", UI.Text(w, "textBoxGetEPE"));

            // A widget built for a device offers only its phases and readings.
            Widget_Energy bare = new Widget_Energy(new EMC_DEVICE());
            // A bare EMC_DEVICE allows only phase 0 and has no EP reading, so that button stays
            // disabled.
            Assert.Equal(0, UI.Find<NumericUpDown>(bare, "numericUpDownPhase").Maximum);
            Assert.False(UI.Find<Button>(bare, "buttonGetEP").Enabled);
        }

        [Fact]
        public void MinMax_ReadsTheMinimumAndMaximumOfThePhase()
        {
            Control w = UI.Find<Control>(Open(new MinMaxDevice()), "widget_MinMax1");
            // The unchecked cast stores -5000 as two's complement, and the widget's signed read
            // shows "-5". All four registers lie in 0x22E to 0x27E, the range that the min-max
            // reset zeroes.
            Assert.True(myDevice.SetRegister32(0x22E, unchecked((uint)-5000)));
            Assert.True(myDevice.SetRegister32(0x236, 250000));
            // Phase 1's minimum current lies just below phase 0's maximum current.
            Assert.True(myDevice.SetRegister32(0x242, 5000));
            // The phase selector stays at 0, so this register gives "10". Reading the word at
            // 0x242 instead would show "5".
            Assert.True(myDevice.SetRegister32(0x246, 10000));
            UI.Click(w, "buttonGetMinV");
            UI.Click(w, "buttonGetMaxV");
            UI.Click(w, "buttonGetMaxI");
            Assert.Equal("-5", UI.Text(w, "textBoxGetMinV"));
            Assert.Equal("250", UI.Text(w, "textBoxGetMaxV"));
            Assert.Equal("10", UI.Text(w, "textBoxGetMaxI"));
        }

        [Fact]
        public void DC_ReadsPowerAndHasNoDCReadings()
        {
            // Several widgets share the name "myWidget", so the type picks the DC one.
            Control w = Open(new MinMaxDevice()).Controls.Find("myWidget", true).OfType<Widget_DC>().Single();
            // This device enables no DC current or voltage readings, yet its P button still reads
            // 0x518: 1500 shows "1.5".
            Assert.False(UI.Find<Button>(w, "buttonGetDCI").Enabled);
            Assert.False(UI.Find<Button>(w, "buttonGetDCV").Enabled);
            Assert.True(myDevice.SetRegister32(0x518, 1500));
            UI.Click(w, "buttonGetP");
            Assert.Equal("1.5", UI.Text(w, "textBoxGetP"));
        }

        [Fact]
        public void BootLoader_SendsAHexFileAndShowsWhetherItPassed()
        {
            Form form = Open(new EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20());
            Control w = form.Controls.Find("myWidget", true).OfType<Widget_BootLoader>().Single();
            // In the bad file the second record's bytes sum to 0x105, so its checksum leaves 0x05
            // where 0 is needed. Both files end with the end-of-file record.
            string bad = Path.GetTempFileName();
            string good = Path.GetTempFileName();
            File.WriteAllText(bad, ":0400000001020304F2\n:0400040001020304F3\n:00000001FF\n");
            File.WriteAllText(good, ":0400000001020304F2\n:00000001FF\n");

            // A file that cannot be read fails before anything is sent.
            UI.Find<TextBox>(w, "textBoxFileName").Text = good + ".missing";
            UI.Click(w, "buttonSend");
            Assert.Equal("FAIL: Cannot Read File", UI.Text(w, "textBoxResponse"));

            Control commands = UI.Find<Control>(form, "widget_TORVAVOCommands1");
            // The warning box is checked before the boot loader command is sent.
            UI.Find<CheckBox>(commands, "checkBoxBootLoaderWarning").Checked = true;
            UI.Click(commands, "buttonBootLoader");
            Assert.Equal("OK", UI.Text(commands, "textBoxResponse"));

            // A record that fails ends the file's only pass.
            foreach (string file in new[] { bad, good })
            {
                // The bad file gets an 'R' for its second record and stops. The device stays in
                // its boot loader, so the good file's records and its end-of-file record are
                // answered with 'P'.
                UI.Find<TextBox>(w, "textBoxFileName").Text = file;
                UI.Click(w, "buttonSend");
                Assert.Equal(file == good ? "PASS" : "FAIL", UI.Text(w, "textBoxResponse"));
            }

            // The end-of-file record takes the device out of its boot loader.
            string version = "";
            // While in its boot loader the device reads only hex records, so this version reply
            // shows that it has left the boot loader.
            Assert.True(myDevice.GetVersion(ref version));

            // A plain serial device takes the boot loader's answers too.
            Assert.True(myDevice.InvokeBootLoader());
            myDevice.Disconnect();
            EMC_DEVICE_COM plain = new EMC_DEVICE_COM();
            plain.Connect(myFixture.Port, 9600);
            Task<bool> sent = Task.Run(() => plain.SendBootLoaderFile(new StreamReader(good)));
            Assert.True(sent.Wait(10000) && sent.Result);
            plain.Disconnect();
        }

        [Fact]
        public void AutoReporting_ShowsTheStreamedFramesWhileOn()
        {
            // Only the plain TORVAVO form has this tab. 0x50C is the first register that each
            // report frame carries.
            Control w = UI.Find<Control>(Open(new EMC_DEVICE_TORVAVO()), "widget_AutoReporting1");
            Assert.True(myDevice.SetRegister32(0x50C, 0x11223344));
            TextBox data = UI.Find<TextBox>(w, "textBoxAutoData");

            // The device sends a frame every 200 ms while on, so a one-second pump collects
            // several lines. Each line is a parseable time, a comma, then the frame in hex.
            UI.Click(w, "buttonAutoReportingOn");
            Assert.Equal("OK", UI.Text(w, "textBoxResponse"));
            UI.Pump(1000);
            string[] lines = data.Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.NotEmpty(lines);
            foreach (string line in lines)
            {
                DateTime.Parse(line.Substring(0, line.LastIndexOf(',')));
                // A4 is the full-mode frame code, and 11223344 is the payload word written above.
                Assert.Matches(new Regex(",A4[0-9A-F]*11223344[0-9A-F]*$"), line);
            }

            UI.Click(w, "buttonAutoReportingOff");
            Assert.Equal("OK", UI.Text(w, "textBoxResponse"));
            // The first pump lets frames still in flight arrive before the box is cleared. Nothing
            // may then appear during 600 ms, three frame periods.
            UI.Pump(300);
            data.Text = "";
            UI.Pump(600);
            Assert.Equal("", data.Text);

            // A log file still open is closed with the window.
            string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".log");
            // In the file dialog, the combo box with DropDown style is taken to be the file name
            // box.
            UI.ClickAndAnswer(() => UI.Click(w, "buttonLogFile"), dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = log;
                dialog.AcceptButton.PerformClick();
            });
            Assert.Equal("Close Log File", UI.Text(w, "buttonLogFile"));
            myForm.Dispose();
            // Opening with FileShare.None throws if the log is still held, so this proves that
            // disposing the form closed it.
            File.Open(log, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }

        [Fact]
        public void TORVAVOCommands_ShowPassOrTheFailure()
        {
            Control w = UI.Find<Control>(Open(new EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20()), "widget_TORVAVOCommands1");
            // Makes the min-max command send "start".
            UI.Find<RadioButton>(w, "radioButtonMinMaxStart").Checked = true;
            // Each button's reply must start with the paired text; the update-flash command
            // answers "OK" and not "PASS".
            string[][] expected =
            {
                new[] { "buttonGetVersion", "PASS : Version = 0x " },
                new[] { "buttonCAL", "PASS" },
                new[] { "buttonSaveEEPROM", "PASS" },
                new[] { "buttonRestoreEEPROM", "PASS" },
                new[] { "buttonClearAccumulators", "PASS" },
                new[] { "buttonAccum", "PASS" },
                new[] { "buttonMinMax", "PASS" },
                new[] { "buttonUpdateFlash", "OK" },
                new[] { "buttonResetDevice", "PASS" },
                new[] { "buttonRelayControl", "PASS" },
            };
            foreach (string[] click in expected)
            {
                UI.Click(w, click[0]);
                Assert.StartsWith(click[1], UI.Text(w, "textBoxResponse"));
            }

            // With multi-point on, the frames carry the device address, which the device checks
            // against its own address or 0xFF.
            UI.Find<CheckBox>(w, "checkBoxMultiPoint").Checked = true;
            UI.Click(w, "buttonReadAddress");
            Assert.Equal("PASS: Device Exists", UI.Text(w, "textBoxResponse"));
            UI.Click(w, "buttonWriteAddress");
            Assert.Equal("PASS : Device Address Set", UI.Text(w, "textBoxResponse"));
            UI.Find<CheckBox>(w, "checkBoxMultiPoint").Checked = false;

            // 'G' is not hex, so the input is refused before sending.
            UI.Find<TextBox>(w, "hextBoxCALdata").Text = "01G1";
            UI.Click(w, "buttonCAL");
            Assert.Equal("Input Data Format Error", UI.Text(w, "textBoxResponse"));

            Assert.False(UI.Find<Button>(w, "buttonAutoReportingOn").Enabled);
            Assert.False(UI.Find<Button>(w, "buttonBootLoader").Enabled);

            // Once disconnected, a command shows "FAIL:" followed by the device's error text.
            myDevice.Disconnect();
            UI.Click(w, "buttonSaveEEPROM");
            Assert.Equal("FAIL:" + myDevice.GetErrorText(), UI.Text(w, "textBoxResponse"));
        }

        [Fact]
        public void Library_LogsTheTrafficAndWritesAndReadsRaw()
        {
            Open(new EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20());
            uint value = 0;
            myDevice.inter_character_delay = 1;
            myDevice.ClearConnectionMonitor();
            Assert.True(myDevice.GetRegister32(0x50C, ref value));
            // The monitor starts with an empty line. The TX frame is start A5, read 00, length 03,
            // address 05 0C, width 04, and checksum 43: A5+00+03+05+0C+04 = 0xBD, and 0x100 - 0xBD
            // = 0x43.
            Assert.Equal("\r\n", myDevice.ReadExistingLineMonitor());
            Assert.Equal("TX:0xA5 00 03 05 0C 04 43 \r\n", myDevice.ReadExistingLineMonitor());
            Assert.StartsWith("RX:0xAA 04 ", myDevice.ReadExistingMonitor());

            // A version request written raw, and its answer read raw.
            byte[] answer = new byte[2];
            // A5+64+00+F7 sums to 0x200, 0 as a byte. The reply is five bytes (AA, length 02, two
            // version bytes and a checksum), so reading two leaves three unread.
            Assert.True(myDevice.Write(new byte[] { 0xA5, 0x64, 0x00, 0xF7 }, 4));
            Assert.Equal(2, myDevice.Read(answer, 0, 2));
            Assert.Equal(0xAA, answer[0]);

            // The answer's unread rest spoils the first attempt; the retry sends the request again.
            myDevice.retries_allowed = 2;
            myDevice.ClearConnectionMonitor();
            Assert.True(myDevice.GetRegister32(0x50C, ref value));
            Assert.Equal(2, Regex.Matches(myDevice.ReadExistingMonitor(), "TX:0xA5 00 03 05 0C 04 43 ").Count);
        }
    }
}
