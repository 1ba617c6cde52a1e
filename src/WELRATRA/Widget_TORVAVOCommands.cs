/*
 * A WinForms panel that sends single commands to an EMC_DEVICE_TORVAVO and shows each result in
 * one shared response box. Each command button clears and repaints that box, parses any hex input
 * it needs, calls one device method, and then writes PASS or OK, or FAIL followed by the device's
 * error text. The handlers use myDevice directly, so a device must be supplied through the
 * constructor or SetDevice before any control is used. Some controls also write device state as
 * they change: the multi-point checkbox sets multi_point and gates the address buttons, and the
 * address box sets device_address on every valid edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

namespace WELRATRA
{
    public class Widget_TORVAVOCommands : UserControl
    {
        
        /// <summary>
        /// The device that every handler talks to. The parameterless constructor leaves it null
        /// until SetDevice is called.
        /// </summary>
        private EMC_DEVICE_TORVAVO myDevice;
        
        /// <summary>
        /// Builds the controls without a device, so SetDevice has to run before any button or the
        /// multi-point or address controls are used.
        /// </summary>
        public Widget_TORVAVOCommands() {
            InitializeComponent();
            myDevice = null;
        }
        public Widget_TORVAVOCommands(EMC_DEVICE_TORVAVO lDevice) {
            InitializeComponent();

            this.SetDevice(lDevice);
        }

        /// <summary>
        /// Binds the device and sets button availability from its capabilities. The auto-reporting
        /// buttons follow supports_auto_reporting. The boot-loader button needs both device support
        /// and the confirmation checkbox.
        /// </summary>
        public void SetDevice(EMC_DEVICE_TORVAVO lDevice) {
            myDevice = lDevice;

            buttonAutoReportingOn.Enabled = myDevice.supports_auto_reporting;
            buttonAutoReportingOff.Enabled = myDevice.supports_auto_reporting;
            // Both conditions must hold. With a supporting device but the warning box unchecked,
            // the button stays disabled, as it is after InitializeComponent.
            buttonBootLoader.Enabled = myDevice.supports_bootloader && checkBoxBootLoaderWarning.Checked;
        }

        private void Widget_TORVAVOCommands_Load(object sender, EventArgs e) {
        }

        private void buttonCAL_Click(object sender, EventArgs e) {

            textBoxResponse.Text = "";
            // Refresh repaints the cleared box at once, so the previous result is not left on
            // screen while the device call blocks the UI thread.
            textBoxResponse.Refresh();

            UInt32 dataIn = 0;

            try {
                // Parsing is in base 16, and an optional 0x prefix is accepted. For example, the
                // default "0101" gives 257. Non-hex text, or a value above FFFFFFFF, throws and is
                // reported as a format error without contacting the device.
                dataIn = Convert.ToUInt32(hextBoxCALdata.Text, 16);
            } catch {
                textBoxResponse.Text = string.Format("Input Data Format Error");
                return;
            }

            if (myDevice.Calibrate(dataIn)) {
                textBoxResponse.Text = string.Format("PASS");
            } else {
                textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
            }
        }

        private void buttonGetVersion_Click(object sender, EventArgs e) {

            textBoxResponse.Text = "";
            textBoxResponse.Refresh();

            string version = "";

            // GetVersion fills version through the ref argument, and the text is shown after a "0x
            // " prefix.
            if (myDevice.GetVersion(ref version)) {
                textBoxResponse.Text = string.Format("PASS : Version = 0x {0}", version);
            } else {
                textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
            }
        }


        private void buttonReadAddress_Click(object sender, EventArgs e) {

            textBoxResponse.Text = "";
            textBoxResponse.Refresh();

            byte dataOut = 0;

            // An address query is refused locally unless multi-point mode is on. multi_point is
            // set by checkBoxMultiPoint_CheckedChanged.
            if (myDevice.multi_point == false) {
                textBoxResponse.Text = string.Format("FAIL: May Only Query Device in Multi-Point Mode");
            } else {

                try {
                    // The parsed value is discarded. This step only rejects address text that is
                    // not a valid hex byte before the query is sent.
                    Convert.ToByte(hextBoxSetDeviceAddress.Text, 16);
                } catch {
                    textBoxResponse.Text = string.Format("Input Data Format Error");
                    return;
                }

                if (myDevice.GetDeviceAddress(ref dataOut)) {
                    textBoxResponse.Text = string.Format("PASS: Device Exists");
                } else {
                    textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
                }
            }
        }


        private void buttonWriteAddress_Click(object sender, EventArgs e) {

            textBoxResponse.Text = "";
            textBoxResponse.Refresh();

            if (myDevice.multi_point == false) {
                textBoxResponse.Text = string.Format("FAIL: May Only Set Device Address in Multi-Point Mode");
            } else {

                byte dataIn = 0;

                try {
                    // ToByte in base 16 accepts 00 through FF, for example "1A" gives 26. Text
                    // such as "100" overflows and throws, which ends up at the format-error
                    // message.
                    dataIn = Convert.ToByte(hextBoxSetDeviceAddress.Text, 16);
                } catch {
                    textBoxResponse.Text = string.Format("Input Data Format Error");
                    return;
                }

                if (myDevice.SetDeviceAddress(dataIn)) {
                    textBoxResponse.Text = string.Format("PASS : Device Address Set");
                } else {
                    textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
                }
            }
        }

        private void buttonSaveEEPROM_Click(object sender, EventArgs e) {

            textBoxResponse.Text = "";
            textBoxResponse.Refresh();

            if (myDevice.SaveEEPROM()) {
                textBoxResponse.Text = string.Format("PASS");
            } else {
                textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
            }

        }

        private void buttonRestoreEEPROM_Click(object sender, EventArgs e) {


            textBoxResponse.Text = "";
            textBoxResponse.Refresh();

            if (myDevice.RestoreEEPROM()) {
                textBoxResponse.Text = string.Format("PASS");
            } else {
                textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
            }
        }

        private void buttonClearAccumulators_Click(object sender, EventArgs e) {

            textBoxResponse.Text = "";
            textBoxResponse.Refresh();

            if (myDevice.ClearAccumulators()) {
                textBoxResponse.Text = string.Format("PASS");
            } else {
                textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
            }
        }

        private void buttonResetDevice_Click(object sender, EventArgs e) {

            textBoxResponse.Text = "";
            textBoxResponse.Refresh();

            if (myDevice.ResetDevice()) {
                textBoxResponse.Text = string.Format("PASS");
            } else {
                textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
            }
        }

        private void buttonMinMax_Click(object sender, EventArgs e) {

            textBoxResponse.Text = "";
            textBoxResponse.Refresh();

            byte dataIn = 0;

            try {
                // textBoxMinMax is disabled and filled only by the Start, Stop and Reset radio
                // buttons ("01", "00", "02"), starting at "01". So this parse fails only if that
                // text is changed elsewhere.
                dataIn = Convert.ToByte(textBoxMinMax.Text, 16);
            } catch {
                textBoxResponse.Text = string.Format("Input Data Format Error");
                return;
            }

            if (myDevice.MinMaxControl(dataIn)) {
                textBoxResponse.Text = string.Format("PASS");
            } else {
                textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
            }
        }

        private void buttonUpdateFlash_Click(object sender, EventArgs e) {

            textBoxResponse.Text = "";
            textBoxResponse.Refresh();

            // Passes the CE radio state through. That radio toggles on each click (see
            // radioButtonFlashCE_Click), so it acts as an on/off flag.
            if (myDevice.UpdateFlash(radioButtonFlashCE.Checked)) {
                textBoxResponse.Text = "OK";
            } else {
                textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
            }
        }

        private void buttonAccum_Click(object sender, EventArgs e) {

            textBoxResponse.Text = "";
            textBoxResponse.Refresh();

            byte newIntreval = 0;

            try {
                // The interval is typed in hex next to a "Cycles" label. For example, "0A" sends
                // 10 and "FF" sends 255.
                newIntreval = Convert.ToByte(textBoxAccumInterval.Text, 16);
            } catch {
                textBoxResponse.Text = string.Format("Input Data Format Error");
                return;
            }

            if (myDevice.SetAccumInterval(newIntreval)) {
                textBoxResponse.Text = string.Format("PASS");
            } else {
                textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
            }
        }

        private void buttonAutoReportingOff_Click(object sender, EventArgs e) {

            textBoxResponse.Text = "";
            textBoxResponse.Refresh();

            // Turning reporting off needs no format, so only the single-argument overload is
            // called.
            if (myDevice.SetAutoReporting(false)) {
                textBoxResponse.Text = "OK";
            } else {
                textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
            }
        }

        private void buttonAutoReportingOn_Click(object sender, EventArgs e) {

            textBoxResponse.Text = "";
            textBoxResponse.Refresh();

            // The second argument is true when PMBus Linear is selected and false for Full Mode.
            // Linear is checked at startup.
            if (myDevice.SetAutoReporting(true, radioButtonAutoLinear.Checked)) {
                textBoxResponse.Text = "OK";
            } else {
                textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
            }
        }

        private void radioButtonFlashCE_Click(object sender, EventArgs e) {
            // This radio has AutoCheck set to false in InitializeComponent, so clicking does
            // nothing by itself. Flipping Checked here lets a click both select and clear it, like
            // a checkbox.
            radioButtonFlashCE.Checked = !radioButtonFlashCE.Checked;
        }


        /// <summary>
        /// Unchecking the sibling radios fires their CheckedChanged handlers, but those return at
        /// once because their buttons are not checked, so there is no loop. The code written here
        /// is what buttonMinMax_Click later sends.
        /// </summary>
        private void radioButtonMinMaxStart_CheckedChanged(object sender, EventArgs e) {
            if (radioButtonMinMaxStart.Checked) {
                radioButtonMinMaxStop.Checked = false;
                radioButtonMinMaxReset.Checked = false;
                textBoxMinMax.Text = "01";
            }
        }

        private void radioButtonMinMaxStop_CheckedChanged(object sender, EventArgs e) {
            if (radioButtonMinMaxStop.Checked) {
                radioButtonMinMaxStart.Checked = false;
                radioButtonMinMaxReset.Checked = false;
                textBoxMinMax.Text = "00";
            }
        }

        private void radioButtonMinMaxReset_CheckedChanged(object sender, EventArgs e) {
            if (radioButtonMinMaxReset.Checked) {
                radioButtonMinMaxStop.Checked = false;
                radioButtonMinMaxStart.Checked = false;
                textBoxMinMax.Text = "02";
            }
        }

        /// <summary>
        /// Keeps Full Mode and PMBus Linear mutually exclusive. Setting the other button false
        /// re-enters its handler, which does nothing when unchecked.
        /// </summary>
        private void radioButtonAutoFull_CheckedChanged(object sender, EventArgs e) {
            if (radioButtonAutoFull.Checked) {
                radioButtonAutoLinear.Checked = false;
            }
        }

        private void radioButtonAutoLinear_CheckedChanged(object sender, EventArgs e) {
            if (radioButtonAutoLinear.Checked) {
                radioButtonAutoFull.Checked = false;
            }
        }

        private void checkBoxMultiPoint_CheckedChanged(object sender, EventArgs e) {
            // The mode is stored on the device, and the address buttons are enabled only while it
            // is on. Both buttons start disabled to match the unchecked box.
            myDevice.multi_point = checkBoxMultiPoint.Checked;

            if (checkBoxMultiPoint.Checked) {
                buttonReadAddress.Enabled = true;
                buttonWriteAddress.Enabled = true;
            } else {
                buttonReadAddress.Enabled = false;
                buttonWriteAddress.Enabled = false;
            }
        }
    
        /// <summary>
        /// Runs on every keystroke. Each edit that parses as a hex byte updates device_address
        /// immediately: typing "1" and then "2" sets 0x01 and then 0x12. Empty, non-hex or
        /// overflowing text is ignored, so the last valid address remains in effect.
        /// </summary>
        private void hextBoxSetDeviceAddress_TextChanged(object sender, EventArgs e) {

            byte dataIn = 0;

            try {
                dataIn = Convert.ToByte(hextBoxSetDeviceAddress.Text, 16);
                myDevice.device_address = dataIn;
            } catch {
                return;
            }

        }

        private void buttonBootLoader_Click(object sender, EventArgs e) {

            textBoxResponse.Text = "";
            textBoxResponse.Refresh();

            // Reached only when the button is enabled, which requires the warning checkbox to be
            // ticked.
            if (myDevice.InvokeBootLoader()) {
                textBoxResponse.Text = "OK";
            } else {
                textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
            }
        }

        private void buttonRelayControl_Click(object sender, EventArgs e) {

            textBoxResponse.Text = "";
            textBoxResponse.Refresh();

            if (myDevice.RelayControl() ) {
                textBoxResponse.Text = string.Format("PASS");
            } else {
                textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
            }
        }

        /// <summary>
        /// Sets Enabled from the checkbox state alone, so unticking the box always disables the
        /// boot-loader button again.
        /// </summary>
        private void checkBoxBootLoaderWarning_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxBootLoaderWarning.Checked == true) {
                buttonBootLoader.Enabled = true;
            } else {
                buttonBootLoader.Enabled = false;
            }
        }

        /// <summary>
        /// Designer container for components. The Dispose override releases it when the control is
        /// disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates every control, sets its position, default text and initial enabled state, and
        /// wires each event to the handlers above. The address and boot-loader buttons start
        /// disabled. The response and min-max boxes are disabled, so users cannot edit them. PMBus
        /// Linear starts checked, and the calibration, address and interval boxes start at "0101",
        /// "01" and "01".
        /// </summary>
        private void InitializeComponent() {
            this.buttonCAL = new System.Windows.Forms.Button();
            this.buttonGetVersion = new System.Windows.Forms.Button();
            this.buttonReadAddress = new System.Windows.Forms.Button();
            this.buttonWriteAddress = new System.Windows.Forms.Button();
            this.buttonSaveEEPROM = new System.Windows.Forms.Button();
            this.buttonRestoreEEPROM = new System.Windows.Forms.Button();
            this.buttonClearAccumulators = new System.Windows.Forms.Button();
            this.buttonAccum = new System.Windows.Forms.Button();
            this.buttonUpdateFlash = new System.Windows.Forms.Button();
            this.buttonMinMax = new System.Windows.Forms.Button();
            this.buttonResetDevice = new System.Windows.Forms.Button();
            this.buttonAutoReportingOn = new System.Windows.Forms.Button();
            this.buttonAutoReportingOff = new System.Windows.Forms.Button();
            this.radioButtonFlashCE = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.hextBoxCALdata = new System.Windows.Forms.TextBox();
            this.hextBoxSetDeviceAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxResponse = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButtonMinMaxStart = new System.Windows.Forms.RadioButton();
            this.radioButtonMinMaxStop = new System.Windows.Forms.RadioButton();
            this.radioButtonMinMaxReset = new System.Windows.Forms.RadioButton();
            this.textBoxMinMax = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxAccumInterval = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButtonAutoFull = new System.Windows.Forms.RadioButton();
            this.radioButtonAutoLinear = new System.Windows.Forms.RadioButton();
            this.checkBoxMultiPoint = new System.Windows.Forms.CheckBox();
            this.buttonBootLoader = new System.Windows.Forms.Button();
            this.buttonRelayControl = new System.Windows.Forms.Button();
            this.checkBoxBootLoaderWarning = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonCAL
            // 
            this.buttonCAL.Location = new System.Drawing.Point(153, 61);
            this.buttonCAL.Name = "buttonCAL";
            this.buttonCAL.Size = new System.Drawing.Size(144, 23);
            this.buttonCAL.TabIndex = 0;
            this.buttonCAL.Text = "Calibrate";
            this.buttonCAL.UseVisualStyleBackColor = true;
            this.buttonCAL.Click += new System.EventHandler(this.buttonCAL_Click);
            // 
            // buttonGetVersion
            // 
            this.buttonGetVersion.Location = new System.Drawing.Point(153, 32);
            this.buttonGetVersion.Name = "buttonGetVersion";
            this.buttonGetVersion.Size = new System.Drawing.Size(144, 23);
            this.buttonGetVersion.TabIndex = 1;
            this.buttonGetVersion.Text = "Get Version";
            this.buttonGetVersion.UseVisualStyleBackColor = true;
            this.buttonGetVersion.Click += new System.EventHandler(this.buttonGetVersion_Click);
            // 
            // buttonReadAddress
            // 
            this.buttonReadAddress.Enabled = false;
            this.buttonReadAddress.Location = new System.Drawing.Point(5, 3);
            this.buttonReadAddress.Name = "buttonReadAddress";
            this.buttonReadAddress.Size = new System.Drawing.Size(144, 23);
            this.buttonReadAddress.TabIndex = 2;
            this.buttonReadAddress.Text = "Query Device Address";
            this.buttonReadAddress.UseVisualStyleBackColor = true;
            this.buttonReadAddress.Click += new System.EventHandler(this.buttonReadAddress_Click);
            // 
            // buttonWriteAddress
            // 
            this.buttonWriteAddress.Enabled = false;
            this.buttonWriteAddress.Location = new System.Drawing.Point(153, 3);
            this.buttonWriteAddress.Name = "buttonWriteAddress";
            this.buttonWriteAddress.Size = new System.Drawing.Size(144, 23);
            this.buttonWriteAddress.TabIndex = 3;
            this.buttonWriteAddress.Text = "Write Device Address";
            this.buttonWriteAddress.UseVisualStyleBackColor = true;
            this.buttonWriteAddress.Click += new System.EventHandler(this.buttonWriteAddress_Click);
            // 
            // buttonSaveEEPROM
            // 
            this.buttonSaveEEPROM.Location = new System.Drawing.Point(5, 230);
            this.buttonSaveEEPROM.Name = "buttonSaveEEPROM";
            this.buttonSaveEEPROM.Size = new System.Drawing.Size(144, 23);
            this.buttonSaveEEPROM.TabIndex = 4;
            this.buttonSaveEEPROM.Text = "Save EEPROM";
            this.buttonSaveEEPROM.UseVisualStyleBackColor = true;
            this.buttonSaveEEPROM.Click += new System.EventHandler(this.buttonSaveEEPROM_Click);
            // 
            // buttonRestoreEEPROM
            // 
            this.buttonRestoreEEPROM.Location = new System.Drawing.Point(153, 231);
            this.buttonRestoreEEPROM.Name = "buttonRestoreEEPROM";
            this.buttonRestoreEEPROM.Size = new System.Drawing.Size(144, 23);
            this.buttonRestoreEEPROM.TabIndex = 5;
            this.buttonRestoreEEPROM.Text = "Restore EEPROM";
            this.buttonRestoreEEPROM.UseVisualStyleBackColor = true;
            this.buttonRestoreEEPROM.Click += new System.EventHandler(this.buttonRestoreEEPROM_Click);
            // 
            // buttonClearAccumulators
            // 
            this.buttonClearAccumulators.Location = new System.Drawing.Point(153, 119);
            this.buttonClearAccumulators.Name = "buttonClearAccumulators";
            this.buttonClearAccumulators.Size = new System.Drawing.Size(144, 23);
            this.buttonClearAccumulators.TabIndex = 6;
            this.buttonClearAccumulators.Text = "Clear Accumulators";
            this.buttonClearAccumulators.UseVisualStyleBackColor = true;
            this.buttonClearAccumulators.Click += new System.EventHandler(this.buttonClearAccumulators_Click);
            // 
            // buttonAccum
            // 
            this.buttonAccum.Location = new System.Drawing.Point(153, 148);
            this.buttonAccum.Name = "buttonAccum";
            this.buttonAccum.Size = new System.Drawing.Size(144, 23);
            this.buttonAccum.TabIndex = 7;
            this.buttonAccum.Text = "Accumulation Interval";
            this.buttonAccum.UseVisualStyleBackColor = true;
            this.buttonAccum.Click += new System.EventHandler(this.buttonAccum_Click);
            // 
            // buttonUpdateFlash
            // 
            this.buttonUpdateFlash.Location = new System.Drawing.Point(153, 90);
            this.buttonUpdateFlash.Name = "buttonUpdateFlash";
            this.buttonUpdateFlash.Size = new System.Drawing.Size(144, 23);
            this.buttonUpdateFlash.TabIndex = 8;
            this.buttonUpdateFlash.Text = "Update Flash Parameters";
            this.buttonUpdateFlash.UseVisualStyleBackColor = true;
            this.buttonUpdateFlash.Click += new System.EventHandler(this.buttonUpdateFlash_Click);
            // 
            // buttonMinMax
            // 
            this.buttonMinMax.Location = new System.Drawing.Point(153, 177);
            this.buttonMinMax.Name = "buttonMinMax";
            this.buttonMinMax.Size = new System.Drawing.Size(144, 23);
            this.buttonMinMax.TabIndex = 9;
            this.buttonMinMax.Text = "Min Max Control";
            this.buttonMinMax.UseVisualStyleBackColor = true;
            this.buttonMinMax.Click += new System.EventHandler(this.buttonMinMax_Click);
            // 
            // buttonResetDevice
            // 
            this.buttonResetDevice.Location = new System.Drawing.Point(5, 288);
            this.buttonResetDevice.Name = "buttonResetDevice";
            this.buttonResetDevice.Size = new System.Drawing.Size(144, 23);
            this.buttonResetDevice.TabIndex = 10;
            this.buttonResetDevice.Text = "Soft Reset";
            this.buttonResetDevice.UseVisualStyleBackColor = true;
            this.buttonResetDevice.Click += new System.EventHandler(this.buttonResetDevice_Click);
            // 
            // buttonAutoReportingOn
            // 
            this.buttonAutoReportingOn.Location = new System.Drawing.Point(5, 259);
            this.buttonAutoReportingOn.Name = "buttonAutoReportingOn";
            this.buttonAutoReportingOn.Size = new System.Drawing.Size(144, 23);
            this.buttonAutoReportingOn.TabIndex = 11;
            this.buttonAutoReportingOn.Text = "Auto Reporting On";
            this.buttonAutoReportingOn.UseVisualStyleBackColor = true;
            this.buttonAutoReportingOn.Click += new System.EventHandler(this.buttonAutoReportingOn_Click);
            // 
            // buttonAutoReportingOff
            // 
            this.buttonAutoReportingOff.Location = new System.Drawing.Point(153, 259);
            this.buttonAutoReportingOff.Name = "buttonAutoReportingOff";
            this.buttonAutoReportingOff.Size = new System.Drawing.Size(144, 23);
            this.buttonAutoReportingOff.TabIndex = 12;
            this.buttonAutoReportingOff.Text = "Auto Reporting Off";
            this.buttonAutoReportingOff.UseVisualStyleBackColor = true;
            this.buttonAutoReportingOff.Click += new System.EventHandler(this.buttonAutoReportingOff_Click);
            // 
            // radioButtonFlashCE
            // 
            this.radioButtonFlashCE.AutoCheck = false;
            this.radioButtonFlashCE.AutoSize = true;
            this.radioButtonFlashCE.Location = new System.Drawing.Point(304, 95);
            this.radioButtonFlashCE.Name = "radioButtonFlashCE";
            this.radioButtonFlashCE.Size = new System.Drawing.Size(39, 17);
            this.radioButtonFlashCE.TabIndex = 13;
            this.radioButtonFlashCE.TabStop = true;
            this.radioButtonFlashCE.Text = "CE";
            this.radioButtonFlashCE.UseVisualStyleBackColor = true;
            this.radioButtonFlashCE.Click += new System.EventHandler(this.radioButtonFlashCE_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(304, 66);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(18, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "0x";
            // 
            // hextBoxCALdata
            // 
            this.hextBoxCALdata.Location = new System.Drawing.Point(320, 63);
            this.hextBoxCALdata.Name = "hextBoxCALdata";
            this.hextBoxCALdata.Size = new System.Drawing.Size(43, 20);
            this.hextBoxCALdata.TabIndex = 27;
            this.hextBoxCALdata.Text = "0101";
            // 
            // hextBoxSetDeviceAddress
            // 
            this.hextBoxSetDeviceAddress.Location = new System.Drawing.Point(557, 6);
            this.hextBoxSetDeviceAddress.Name = "hextBoxSetDeviceAddress";
            this.hextBoxSetDeviceAddress.Size = new System.Drawing.Size(26, 20);
            this.hextBoxSetDeviceAddress.TabIndex = 33;
            this.hextBoxSetDeviceAddress.Text = "01";
            this.hextBoxSetDeviceAddress.TextChanged += new System.EventHandler(this.hextBoxSetDeviceAddress_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(449, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Device Adddress = 0x";
            // 
            // textBoxResponse
            // 
            this.textBoxResponse.Enabled = false;
            this.textBoxResponse.Location = new System.Drawing.Point(78, 317);
            this.textBoxResponse.Name = "textBoxResponse";
            this.textBoxResponse.Size = new System.Drawing.Size(795, 20);
            this.textBoxResponse.TabIndex = 39;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 320);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 38;
            this.label3.Text = "RESPONSE";
            // 
            // radioButtonMinMaxStart
            // 
            this.radioButtonMinMaxStart.AutoSize = true;
            this.radioButtonMinMaxStart.Location = new System.Drawing.Point(305, 183);
            this.radioButtonMinMaxStart.Name = "radioButtonMinMaxStart";
            this.radioButtonMinMaxStart.Size = new System.Drawing.Size(47, 17);
            this.radioButtonMinMaxStart.TabIndex = 40;
            this.radioButtonMinMaxStart.Text = "Start";
            this.radioButtonMinMaxStart.UseVisualStyleBackColor = true;
            this.radioButtonMinMaxStart.CheckedChanged += new System.EventHandler(this.radioButtonMinMaxStart_CheckedChanged);
            // 
            // radioButtonMinMaxStop
            // 
            this.radioButtonMinMaxStop.AutoSize = true;
            this.radioButtonMinMaxStop.Location = new System.Drawing.Point(358, 183);
            this.radioButtonMinMaxStop.Name = "radioButtonMinMaxStop";
            this.radioButtonMinMaxStop.Size = new System.Drawing.Size(47, 17);
            this.radioButtonMinMaxStop.TabIndex = 42;
            this.radioButtonMinMaxStop.Text = "Stop";
            this.radioButtonMinMaxStop.UseVisualStyleBackColor = true;
            this.radioButtonMinMaxStop.CheckedChanged += new System.EventHandler(this.radioButtonMinMaxStop_CheckedChanged);
            // 
            // radioButtonMinMaxReset
            // 
            this.radioButtonMinMaxReset.AutoSize = true;
            this.radioButtonMinMaxReset.Location = new System.Drawing.Point(411, 183);
            this.radioButtonMinMaxReset.Name = "radioButtonMinMaxReset";
            this.radioButtonMinMaxReset.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radioButtonMinMaxReset.Size = new System.Drawing.Size(53, 17);
            this.radioButtonMinMaxReset.TabIndex = 43;
            this.radioButtonMinMaxReset.Text = "Reset";
            this.radioButtonMinMaxReset.UseVisualStyleBackColor = true;
            this.radioButtonMinMaxReset.CheckedChanged += new System.EventHandler(this.radioButtonMinMaxReset_CheckedChanged);
            // 
            // textBoxMinMax
            // 
            this.textBoxMinMax.Enabled = false;
            this.textBoxMinMax.Location = new System.Drawing.Point(534, 182);
            this.textBoxMinMax.Name = "textBoxMinMax";
            this.textBoxMinMax.Size = new System.Drawing.Size(26, 20);
            this.textBoxMinMax.TabIndex = 45;
            this.textBoxMinMax.Text = "01";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(483, 185);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "Data = 0x";
            // 
            // textBoxAccumInterval
            // 
            this.textBoxAccumInterval.Location = new System.Drawing.Point(321, 150);
            this.textBoxAccumInterval.Name = "textBoxAccumInterval";
            this.textBoxAccumInterval.Size = new System.Drawing.Size(26, 20);
            this.textBoxAccumInterval.TabIndex = 47;
            this.textBoxAccumInterval.Text = "01";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(347, 153);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 46;
            this.label4.Text = "Cycles";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(304, 153);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 13);
            this.label5.TabIndex = 48;
            this.label5.Text = "0x";
            // 
            // radioButtonAutoFull
            // 
            this.radioButtonAutoFull.AutoSize = true;
            this.radioButtonAutoFull.Location = new System.Drawing.Point(305, 262);
            this.radioButtonAutoFull.Name = "radioButtonAutoFull";
            this.radioButtonAutoFull.Size = new System.Drawing.Size(71, 17);
            this.radioButtonAutoFull.TabIndex = 49;
            this.radioButtonAutoFull.Text = "Full Mode";
            this.radioButtonAutoFull.UseVisualStyleBackColor = true;
            this.radioButtonAutoFull.CheckedChanged += new System.EventHandler(this.radioButtonAutoFull_CheckedChanged);
            // 
            // radioButtonAutoLinear
            // 
            this.radioButtonAutoLinear.AutoSize = true;
            this.radioButtonAutoLinear.Checked = true;
            this.radioButtonAutoLinear.Location = new System.Drawing.Point(382, 262);
            this.radioButtonAutoLinear.Name = "radioButtonAutoLinear";
            this.radioButtonAutoLinear.Size = new System.Drawing.Size(91, 17);
            this.radioButtonAutoLinear.TabIndex = 50;
            this.radioButtonAutoLinear.TabStop = true;
            this.radioButtonAutoLinear.Text = "PMBus Linear";
            this.radioButtonAutoLinear.UseVisualStyleBackColor = true;
            this.radioButtonAutoLinear.CheckedChanged += new System.EventHandler(this.radioButtonAutoLinear_CheckedChanged);
            // 
            // checkBoxMultiPoint
            // 
            this.checkBoxMultiPoint.AutoSize = true;
            this.checkBoxMultiPoint.Location = new System.Drawing.Point(307, 8);
            this.checkBoxMultiPoint.Name = "checkBoxMultiPoint";
            this.checkBoxMultiPoint.Size = new System.Drawing.Size(105, 17);
            this.checkBoxMultiPoint.TabIndex = 51;
            this.checkBoxMultiPoint.Text = "Multi-Point Mode";
            this.checkBoxMultiPoint.UseVisualStyleBackColor = true;
            this.checkBoxMultiPoint.CheckedChanged += new System.EventHandler(this.checkBoxMultiPoint_CheckedChanged);
            // 
            // buttonBootLoader
            // 
            this.buttonBootLoader.Enabled = false;
            this.buttonBootLoader.Location = new System.Drawing.Point(153, 288);
            this.buttonBootLoader.Name = "buttonBootLoader";
            this.buttonBootLoader.Size = new System.Drawing.Size(144, 23);
            this.buttonBootLoader.TabIndex = 52;
            this.buttonBootLoader.Text = "Invoke Boot Loader Mode";
            this.buttonBootLoader.UseVisualStyleBackColor = true;
            this.buttonBootLoader.Click += new System.EventHandler(this.buttonBootLoader_Click);
            // 
            // buttonRelayControl
            // 
            this.buttonRelayControl.Location = new System.Drawing.Point(153, 204);
            this.buttonRelayControl.Name = "buttonRelayControl";
            this.buttonRelayControl.Size = new System.Drawing.Size(144, 23);
            this.buttonRelayControl.TabIndex = 53;
            this.buttonRelayControl.Text = "Relay Control";
            this.buttonRelayControl.UseVisualStyleBackColor = true;
            this.buttonRelayControl.Click += new System.EventHandler(this.buttonRelayControl_Click);
            // 
            // checkBoxBootLoaderWarning
            // 
            this.checkBoxBootLoaderWarning.AutoSize = true;
            this.checkBoxBootLoaderWarning.Location = new System.Drawing.Point(307, 293);
            this.checkBoxBootLoaderWarning.Name = "checkBoxBootLoaderWarning";
            this.checkBoxBootLoaderWarning.Size = new System.Drawing.Size(566, 17);
            this.checkBoxBootLoaderWarning.TabIndex = 54;
            this.checkBoxBootLoaderWarning.Text = "I understand that invoking the bootloader mode will cause the device to enter bootloader mode upon the next reset";
            this.checkBoxBootLoaderWarning.UseVisualStyleBackColor = true;
            this.checkBoxBootLoaderWarning.CheckedChanged += new System.EventHandler(this.checkBoxBootLoaderWarning_CheckedChanged);
            // 
            // Widget_TORVAVOCommands
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxBootLoaderWarning);
            this.Controls.Add(this.buttonRelayControl);
            this.Controls.Add(this.buttonBootLoader);
            this.Controls.Add(this.checkBoxMultiPoint);
            this.Controls.Add(this.radioButtonAutoLinear);
            this.Controls.Add(this.radioButtonAutoFull);
            this.Controls.Add(this.textBoxAccumInterval);
            this.Controls.Add(this.hextBoxSetDeviceAddress);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxMinMax);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioButtonMinMaxReset);
            this.Controls.Add(this.radioButtonMinMaxStop);
            this.Controls.Add(this.radioButtonMinMaxStart);
            this.Controls.Add(this.textBoxResponse);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.hextBoxCALdata);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.radioButtonFlashCE);
            this.Controls.Add(this.buttonAutoReportingOff);
            this.Controls.Add(this.buttonAutoReportingOn);
            this.Controls.Add(this.buttonResetDevice);
            this.Controls.Add(this.buttonMinMax);
            this.Controls.Add(this.buttonUpdateFlash);
            this.Controls.Add(this.buttonAccum);
            this.Controls.Add(this.buttonClearAccumulators);
            this.Controls.Add(this.buttonRestoreEEPROM);
            this.Controls.Add(this.buttonSaveEEPROM);
            this.Controls.Add(this.buttonWriteAddress);
            this.Controls.Add(this.buttonReadAddress);
            this.Controls.Add(this.buttonGetVersion);
            this.Controls.Add(this.buttonCAL);
            this.Name = "Widget_TORVAVOCommands";
            this.Size = new System.Drawing.Size(899, 343);
            this.Load += new System.EventHandler(this.Widget_TORVAVOCommands_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonCAL;
        private System.Windows.Forms.Button buttonGetVersion;
        private System.Windows.Forms.Button buttonReadAddress;
        private System.Windows.Forms.Button buttonWriteAddress;
        private System.Windows.Forms.Button buttonSaveEEPROM;
        private System.Windows.Forms.Button buttonRestoreEEPROM;
        private System.Windows.Forms.Button buttonClearAccumulators;
        private System.Windows.Forms.Button buttonAccum;
        private System.Windows.Forms.Button buttonUpdateFlash;
        private System.Windows.Forms.Button buttonMinMax;
        private System.Windows.Forms.Button buttonResetDevice;
        private System.Windows.Forms.Button buttonAutoReportingOn;
        private System.Windows.Forms.Button buttonAutoReportingOff;
        private System.Windows.Forms.RadioButton radioButtonFlashCE;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Hex calibration word that buttonCAL_Click reads as a 32-bit value.
        /// </summary>
        private System.Windows.Forms.TextBox hextBoxCALdata;
        /// <summary>
        /// Device address text. Its TextChanged handler pushes each valid byte to device_address,
        /// and the address buttons parse it again for validation.
        /// </summary>
        private System.Windows.Forms.TextBox hextBoxSetDeviceAddress;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Sole output for every command: it is cleared before each call and then given PASS/OK,
        /// FAIL with error text, or a format error.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxResponse;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButtonMinMaxStart;
        private System.Windows.Forms.RadioButton radioButtonMinMaxStop;
        private System.Windows.Forms.RadioButton radioButtonMinMaxReset;
        /// <summary>
        /// Holds the hex code chosen by the min-max radios. It is the only input to
        /// buttonMinMax_Click.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxMinMax;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxAccumInterval;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioButtonAutoFull;
        private System.Windows.Forms.RadioButton radioButtonAutoLinear;
        /// <summary>
        /// Drives multi_point on the device and the enabled state of the two address buttons.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxMultiPoint;
        private System.Windows.Forms.Button buttonBootLoader;
        private System.Windows.Forms.Button buttonRelayControl;
        /// <summary>
        /// Confirmation gate for buttonBootLoader. It is checked both in SetDevice and in its own
        /// CheckedChanged handler.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxBootLoaderWarning;
    }
}
