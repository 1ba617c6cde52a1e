/*
 * Lets the user pick a device phase and read that phase's DC current, voltage and power into
 * read-only boxes. SetDevice and every phase change run CheckSupport. CheckSupport caps the phase
 * selector at the device's last phase. It enables each read button only if the device reports
 * support for the selected phase. With no device, the selector maximum becomes 0 and all three
 * buttons are disabled.
 */
using System;
using System.Windows.Forms;
using WELRATRA;

namespace WELRATRA
{
    public partial class Widget_DC : UserControl
    {
        EMC_DEVICE myDevice;

        public Widget_DC()
        {
            InitializeComponent();
            SetDevice(null);
        }

        public Widget_DC(EMC_DEVICE lDevice)
        {
            InitializeComponent();
            SetDevice(lDevice);
        }

        public void SetDevice(EMC_DEVICE lDevice)
        {
            myDevice = lDevice;
            CheckSupport();
        }

        private void numericUpDownPhase_ValueChanged(object sender, EventArgs e)
        {
            CheckSupport();
        }

        private void CheckSupport()
        {
            if (myDevice == null)
            {
                numericUpDownPhase.Maximum = 0;
                buttonGetDCI.Enabled = false;
                buttonGetDCV.Enabled = false;
                buttonGetP.Enabled = false;
                return;
            }
            // With num_phases of 3 the maximum is 2, so phases 0 to 2 can be chosen.
            numericUpDownPhase.Maximum = myDevice.num_phases - 1;
            buttonGetDCI.Enabled = myDevice.SupportsGetDCI((int)numericUpDownPhase.Value);
            buttonGetDCV.Enabled = myDevice.SupportsGetDCV((int)numericUpDownPhase.Value);
            buttonGetP.Enabled = myDevice.SupportsGetP((int)numericUpDownPhase.Value);
        }

        private void buttonGetDCI_Click(object sender, EventArgs e)
        {
            // Reads the device again on each click, for the phase selected at that moment. The
            // button is only enabled while the device reports support for that phase.
            textBoxGetDCI.Text = string.Format("{0}", myDevice.GetDCI((int)numericUpDownPhase.Value));
        }

        private void buttonGetDCV_Click(object sender, EventArgs e)
        {
            textBoxGetDCV.Text = string.Format("{0}", myDevice.GetDCV((int)numericUpDownPhase.Value));
        }

        private void buttonGetP_Click(object sender, EventArgs e)
        {
            textBoxGetP.Text = string.Format("{0}", myDevice.GetP((int)numericUpDownPhase.Value));
        }
    }
}
