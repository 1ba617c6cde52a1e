/*
 * Every button handler follows one path. It parses the hex address from textBoxAddress and, for a
 * write, the value box. It then calls the matching EMC_DEVICE method and passes the returned bool
 * through ShowResult. A read passes a zeroed local by ref and copies it into that width's box only
 * on PASS. A parse failure stops the handler before any device call. myDevice is the only shared
 * state, and SetDevice replaces it and re-enables the buttons from the new device's Allow flags.
 */
using System;
using System.Windows.Forms;

namespace WELRATRA
{
    /// <summary>
    /// Reads and writes one register of the device at the hexadecimal address in textBoxAddress,
    /// in any of the widths the device allows. textBoxResponse shows PASS, or FAIL: followed by the
    /// device's error text.
    /// </summary>
    public partial class Widget_GetSetRegister : UserControl
    {
        /// <summary>
        /// The device every handler calls; SetDevice replaces it.
        /// </summary>
        EMC_DEVICE myDevice;

        public Widget_GetSetRegister()
        {
            InitializeComponent();
            // CheckSupport is not called here, so all twelve Get/Set buttons keep the designer
            // default of enabled until SetDevice runs.
            myDevice = new EMC_DEVICE();
        }

        public Widget_GetSetRegister(EMC_DEVICE lDevice)
        {
            InitializeComponent();
            // As with the parameterless constructor, button states are not refreshed from this
            // device until SetDevice is called.
            myDevice = lDevice;
        }

        public void SetDevice(EMC_DEVICE lDevice)
        {
            myDevice = lDevice;
            // Must run after the assignment so the enabled states come from the new device.
            CheckSupport();
        }

        private void CheckSupport()
        {
            // A disabled button raises no Click, so the handler for a width the device does not
            // allow cannot be reached from the UI.
            buttonGetRegister8.Enabled = myDevice.AllowGetRegister8;
            buttonGetRegister16.Enabled = myDevice.AllowGetRegister16;
            buttonGetRegister24.Enabled = myDevice.AllowGetRegister24;
            buttonGetRegister32.Enabled = myDevice.AllowGetRegister32;
            buttonGetRegister64.Enabled = myDevice.AllowGetRegister64;
            buttonGetRegisterD.Enabled = myDevice.AllowGetRegisterD;
            buttonSetRegister8.Enabled = myDevice.AllowSetRegister8;
            buttonSetRegister16.Enabled = myDevice.AllowSetRegister16;
            buttonSetRegister24.Enabled = myDevice.AllowSetRegister24;
            buttonSetRegister32.Enabled = myDevice.AllowSetRegister32;
            buttonSetRegister64.Enabled = myDevice.AllowSetRegister64;
            buttonSetRegisterD.Enabled = myDevice.AllowSetRegisterD;
        }

        #region Input
        /// <summary>
        /// Each parser reports a value that does not convert as an input error and returns false,
        /// so nothing is sent.
        /// </summary>
        private bool ParseAddress(out int lAddress)
        {
            try
            {
                // Base 16 parsing takes up to eight hex digits as two's complement, so the default
                // "0500" gives 1280 and "FFFFFFFF" gives -1; nine or more digits or a non-hex
                // character throw and land in the catch.
                lAddress = Convert.ToInt32(textBoxAddress.Text, 16);
                return true;
            }
            catch
            {
                // The out parameter must be assigned on every path; the 0 is never used because
                // false stops the caller.
                lAddress = 0;
                return InputError();
            }
        }

        private bool ParseValue(TextBox lTextBox, out uint lValue)
        {
            try
            {
                // The value is not trimmed to the button's width, so "1FF" typed in the 8-bit box
                // reaches SetRegister8 as 0x1FF.
                lValue = Convert.ToUInt32(lTextBox.Text, 16);
                return true;
            }
            catch
            {
                lValue = 0;
                return InputError();
            }
        }

        private bool ParseValue(TextBox lTextBox, out ulong lValue)
        {
            try
            {
                // Accepts up to sixteen hex digits; more overflow into the catch.
                lValue = Convert.ToUInt64(lTextBox.Text, 16);
                return true;
            }
            catch
            {
                lValue = 0;
                return InputError();
            }
        }

        private bool ParseValue(TextBox lTextBox, out double lValue)
        {
            try
            {
                // This box is decimal, not hex, and is parsed with the current culture, so the
                // decimal separator follows system settings.
                lValue = Convert.ToDouble(lTextBox.Text);
                return true;
            }
            catch
            {
                lValue = 0;
                return InputError();
            }
        }

        private bool InputError()
        {
            // The bare catch blocks above route every exception type here, not only format errors.
            textBoxResponse.Text = string.Format("Input Data Format Error");
            return false;
        }

        /// <summary>
        /// Shows the outcome of a device call and passes it on, so a read fills its value only
        /// when it passed.
        /// </summary>
        private bool ShowResult(bool lPass)
        {
            if (lPass)
            {
                textBoxResponse.Text = string.Format("PASS");
            }
            else
            {
                // GetErrorText is read straight after the failing call, before any other device
                // call from this control.
                textBoxResponse.Text = string.Format("FAIL:" + myDevice.GetErrorText());
            }
            return lPass;
        }
        #endregion

        #region Get
        private void buttonGetRegister8_Click(object sender, EventArgs e)
        {
            int addr;
            uint data = 0;
            // && short-circuits, so a bad address skips the device call; on FAIL the box keeps its
            // previous value.
            if (ParseAddress(out addr) && ShowResult(myDevice.GetRegister8(addr, ref data)))
            {
                // X2 pads to at least two uppercase digits, so 0x0A shows "0A"; a larger value is
                // shown in full, not cut.
                textBoxRegister8.Text = string.Format("{0:X2}", data);
            }
        }

        private void buttonGetRegister16_Click(object sender, EventArgs e)
        {
            int addr;
            uint data = 0;
            if (ParseAddress(out addr) && ShowResult(myDevice.GetRegister16(addr, ref data)))
            {
                // X4 pads to four digits, so 0x1F shows "001F".
                textBoxRegister16.Text = string.Format("{0:X4}", data);
            }
        }

        private void buttonGetRegister24_Click(object sender, EventArgs e)
        {
            int addr;
            uint data = 0;
            if (ParseAddress(out addr) && ShowResult(myDevice.GetRegister24(addr, ref data)))
            {
                // X6 pads to six digits, the width of a 24-bit value.
                textBoxRegister24.Text = string.Format("{0:X6}", data);
            }
        }

        private void buttonGetRegister32_Click(object sender, EventArgs e)
        {
            int addr;
            uint data = 0;
            if (ParseAddress(out addr) && ShowResult(myDevice.GetRegister32(addr, ref data)))
            {
                textBoxRegister32.Text = string.Format("{0:X8}", data);
            }
        }

        private void buttonGetRegister64_Click(object sender, EventArgs e)
        {
            int addr;
            ulong data = 0;
            if (ParseAddress(out addr) && ShowResult(myDevice.GetRegister64(addr, ref data)))
            {
                // X16 pads to sixteen digits, covering the full ulong.
                textBoxRegister64.Text = string.Format("{0:X16}", data);
            }
        }

        private void buttonGetRegisterD_Click(object sender, EventArgs e)
        {
            int addr;
            double data = 0;
            // The Double width uses the GetRegister overload with a ref double rather than a
            // width-suffixed method.
            if (ParseAddress(out addr) && ShowResult(myDevice.GetRegister(addr, ref data)))
            {
                // Formatted with the current culture, so the text can be read back unchanged by
                // the double ParseValue.
                textBoxRegisterD.Text = string.Format("{0}", data);
            }
        }
        #endregion

        #region Set
        private void buttonSetRegister8_Click(object sender, EventArgs e)
        {
            int addr;
            uint data;
            // The address is checked first, so a bad address shows one error and the value box is
            // not parsed.
            if (ParseAddress(out addr) && ParseValue(textBoxRegister8, out data))
            {
                ShowResult(myDevice.SetRegister8(addr, data));
            }
        }

        private void buttonSetRegister16_Click(object sender, EventArgs e)
        {
            int addr;
            uint data;
            if (ParseAddress(out addr) && ParseValue(textBoxRegister16, out data))
            {
                ShowResult(myDevice.SetRegister16(addr, data));
            }
        }

        private void buttonSetRegister24_Click(object sender, EventArgs e)
        {
            int addr;
            uint data;
            if (ParseAddress(out addr) && ParseValue(textBoxRegister24, out data))
            {
                ShowResult(myDevice.SetRegister24(addr, data));
            }
        }

        private void buttonSetRegister32_Click(object sender, EventArgs e)
        {
            int addr;
            uint data;
            if (ParseAddress(out addr) && ParseValue(textBoxRegister32, out data))
            {
                ShowResult(myDevice.SetRegister32(addr, data));
            }
        }

        private void buttonSetRegister64_Click(object sender, EventArgs e)
        {
            int addr;
            ulong data;
            if (ParseAddress(out addr) && ParseValue(textBoxRegister64, out data))
            {
                ShowResult(myDevice.SetRegister64(addr, data));
            }
        }

        private void buttonSetRegisterD_Click(object sender, EventArgs e)
        {
            int addr;
            double data;
            if (ParseAddress(out addr) && ParseValue(textBoxRegisterD, out data))
            {
                // Writes through the SetRegister overload that takes a double.
                ShowResult(myDevice.SetRegister(addr, data));
            }
        }
        #endregion
    }
}
