/*
 * Shows the minimum and maximum voltage, current, P, Q and S of one phase of a device, each read
 * as a 32-bit register and shown divided by 1000. The phase selector drives the control: SetDevice
 * bounds it by the device's phase count, and both SetDevice and a change of phase run
 * CheckSupport, which enables only the buttons whose register exists on that phase. Each Get
 * button passes its reading's per-phase address array to GetMinMax, which uses the selected phase
 * as the index into it.
 */
using System;
using System.Windows.Forms;

namespace WELRATRA
{
    public partial class Widget_MinMax : UserControl
    {
        /// <summary>
        /// Every read goes through this device, so after SetDevice all buttons use the new one.
        /// </summary>
        EMC_DEVICE myDevice;

        public Widget_MinMax()
        {
            InitializeComponent();
            // Gives the handlers a device before SetDevice is called.
            myDevice = new EMC_DEVICE();
        }

        public Widget_MinMax(EMC_DEVICE lDevice)
        {
            InitializeComponent();
            // Neither constructor bounds the phase selector or runs CheckSupport, so the buttons
            // keep their designer state until SetDevice is called or the phase changes.
            myDevice = lDevice;
        }

        public void SetDevice(EMC_DEVICE lDevice)
        {
            myDevice = lDevice;
            // Phases count from 0: a 3-phase device allows 0 to 2, and a 1-phase device allows
            // only 0.
            numericUpDownPhase.Maximum = myDevice.num_phases - 1;
            CheckSupport();
        }

        private void numericUpDownPhase_ValueChanged(object sender, EventArgs e)
        {
            CheckSupport();
        }

        /// <summary>
        /// A button is enabled when the device has an address for that reading on the chosen phase.
        /// </summary>
        private void CheckSupport()
        {
            // GetMinMax takes the same value as its index into the address arrays.
            int phase = (int)numericUpDownPhase.Value;
            buttonGetMinV.Enabled = myDevice.SupportsAddress(myDevice.MIN_V_ADDR, phase);
            buttonGetMinI.Enabled = myDevice.SupportsAddress(myDevice.MIN_I_ADDR, phase);
            buttonGetMinP.Enabled = myDevice.SupportsAddress(myDevice.MIN_P_ADDR, phase);
            buttonGetMinQ.Enabled = myDevice.SupportsAddress(myDevice.MIN_Q_ADDR, phase);
            buttonGetMinS.Enabled = myDevice.SupportsAddress(myDevice.MIN_S_ADDR, phase);
            buttonGetMaxV.Enabled = myDevice.SupportsAddress(myDevice.MAX_V_ADDR, phase);
            buttonGetMaxI.Enabled = myDevice.SupportsAddress(myDevice.MAX_I_ADDR, phase);
            buttonGetMaxP.Enabled = myDevice.SupportsAddress(myDevice.MAX_P_ADDR, phase);
            buttonGetMaxQ.Enabled = myDevice.SupportsAddress(myDevice.MAX_Q_ADDR, phase);
            buttonGetMaxS.Enabled = myDevice.SupportsAddress(myDevice.MAX_S_ADDR, phase);
        }

        /// <summary>
        /// Reads the register lAddresses holds for the chosen phase into lTextBox. The register is a
        /// signed 32-bit value in thousandths.
        /// </summary>
        private void GetMinMax(int[] lAddresses, TextBox lTextBox)
        {
            uint raw = 0;
            if (myDevice.GetRegister32(lAddresses[(int)numericUpDownPhase.Value], ref raw))
            {
                // The cast reads the bits as signed, so the raw value 0xFFFFEC78 becomes -5000 and
                // shows as "-5", while 250000 shows as "250".
                lTextBox.Text = string.Format("{0}", ((Int32)raw) / 1000.0);
            }
            else
            {
                lTextBox.Text = string.Format("FAIL:" + myDevice.GetErrorText());
            }
        }

        /// <summary>
        /// Each handler pairs one address array with its own text box; a new reading needs a
        /// button, a box, a handler and a line in CheckSupport.
        /// </summary>
        private void buttonGetMinV_Click(object sender, EventArgs e)
        {
            GetMinMax(myDevice.MIN_V_ADDR, textBoxGetMinV);
        }

        private void buttonGetMinI_Click(object sender, EventArgs e)
        {
            GetMinMax(myDevice.MIN_I_ADDR, textBoxGetMinI);
        }

        private void buttonGetMinP_Click(object sender, EventArgs e)
        {
            GetMinMax(myDevice.MIN_P_ADDR, textBoxGetMinP);
        }

        private void buttonGetMinQ_Click(object sender, EventArgs e)
        {
            GetMinMax(myDevice.MIN_Q_ADDR, textBoxGetMinQ);
        }

        private void buttonGetMinS_Click(object sender, EventArgs e)
        {
            GetMinMax(myDevice.MIN_S_ADDR, textBoxGetMinS);
        }

        private void buttonGetMaxV_Click(object sender, EventArgs e)
        {
            GetMinMax(myDevice.MAX_V_ADDR, textBoxGetMaxV);
        }

        private void buttonGetMaxI_Click(object sender, EventArgs e)
        {
            GetMinMax(myDevice.MAX_I_ADDR, textBoxGetMaxI);
        }

        private void buttonGetMaxP_Click(object sender, EventArgs e)
        {
            GetMinMax(myDevice.MAX_P_ADDR, textBoxGetMaxP);
        }

        private void buttonGetMaxQ_Click(object sender, EventArgs e)
        {
            GetMinMax(myDevice.MAX_Q_ADDR, textBoxGetMaxQ);
        }

        private void buttonGetMaxS_Click(object sender, EventArgs e)
        {
            GetMinMax(myDevice.MAX_S_ADDR, textBoxGetMaxS);
        }
    }
}
