/*
 * Lets the user pick a device phase and read its active energy (net, import, export) and reactive
 * energy (net, positive, negative) into read-only boxes. It can also clear the device's energy
 * accumulators. SetDevice caps the phase selector from the device's phase count, then runs
 * CheckSupport. CheckSupport runs again on every phase change and enables each of the six read
 * buttons from the device's support check for that phase.
 */
using System;
using System.Windows.Forms;

namespace WELRATRA
{
    public partial class Widget_Energy : UserControl
    {
        EMC_DEVICE myDevice;

        public Widget_Energy()
        {
            InitializeComponent();
            // This constructor creates a fresh device instead of calling SetDevice. So the phase
            // maximum stays at the designer's 15, and the buttons keep their default enabled state
            // until SetDevice is called.
            myDevice = new EMC_DEVICE();
        }

        public Widget_Energy(EMC_DEVICE lDevice)
        {
            InitializeComponent();
            SetDevice(lDevice);
        }

        public void SetDevice(EMC_DEVICE lDevice)
        {
            myDevice = lDevice;
            // lDevice must be non-null, because num_phases is read from it with no check. With 3
            // phases the selector runs from 0 to 2.
            numericUpDownPhase.Maximum = myDevice.num_phases - 1;
            CheckSupport();
        }

        private void Widget_Energy_Load(object sender, EventArgs e)
        {

        }

        private void buttonGetEP_Click(object sender, EventArgs e)
        {
            textBoxGetEP.Text = (string.Format("{0}", myDevice.GetEP((int)numericUpDownPhase.Value)));
        }

        private void buttonGetEPI_Click(object sender, EventArgs e)
        {
            textBoxGetEPI.Text = (string.Format("{0}", myDevice.GetEPI((int)numericUpDownPhase.Value)));
        }

        private void buttonGetEPE_Click(object sender, EventArgs e)
        {
            textBoxGetEPE.Text = (string.Format("{0}", myDevice.GetEPE((int)numericUpDownPhase.Value)));
        }

        private void buttonGetEQ_Click(object sender, EventArgs e)
        {
            textBoxGetEQ.Text = (string.Format("{0}", myDevice.GetEQ((int)numericUpDownPhase.Value)));
        }

        private void buttonGetEQI_Click(object sender, EventArgs e)
        {
            textBoxGetEQI.Text = (string.Format("{0}", myDevice.GetEQI((int)numericUpDownPhase.Value)));
        }

        private void buttonEQE_Click(object sender, EventArgs e)
        {
            textBoxGetEQE.Text = (string.Format("{0}", myDevice.GetEQE((int)numericUpDownPhase.Value)));
        }

        private void numericUpDownPhase_ValueChanged(object sender, EventArgs e)
        {
            CheckSupport();
        }

        private void CheckSupport()
        {
            buttonGetEP.Enabled = myDevice.SupportsGetEP((int)numericUpDownPhase.Value);
            buttonGetEQ.Enabled = myDevice.SupportsGetEQ((int)numericUpDownPhase.Value);
            buttonGetEPE.Enabled = myDevice.SupportsGetEPE((int)numericUpDownPhase.Value);
            buttonGetEQE.Enabled = myDevice.SupportsGetEQE((int)numericUpDownPhase.Value);
            buttonGetEPI.Enabled = myDevice.SupportsGetEPI((int)numericUpDownPhase.Value);
            buttonGetEQI.Enabled = myDevice.SupportsGetEQI((int)numericUpDownPhase.Value);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Acts on the device only; the six text boxes keep their last values until each is
            // read again.
            myDevice.ClearEnergyAccumulators();
        }
    }
}
