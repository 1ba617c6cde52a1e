/*
 * A user control that reads electrical values from an EMC_DEVICE on demand and shows each one as
 * text. The phase spinner picks which phase the per-phase readings query, and the Get button
 * handlers pass its value to the matching device getter. CheckSupport enables only the buttons the
 * device reports as supported for that phase. It runs again whenever SetDevice installs a device
 * or the phase changes. The constructors do neither, so SetDevice is the call that bounds the
 * spinner and refreshes the buttons.
 */
using System;
using System.Windows.Forms;

namespace WELRATRA
{
    public partial class Widget_Metrology : UserControl
    {
        /// <summary>
        /// Shared by every handler; SetDevice replaces it, and later clicks then query the new
        /// device.
        /// </summary>
        EMC_DEVICE myDevice;

        public Widget_Metrology()
        {
            InitializeComponent();
            myDevice = new EMC_DEVICE();
        }

        public Widget_Metrology(EMC_DEVICE lDevice)
        {
            InitializeComponent();
            myDevice = lDevice;
        }

        public void SetDevice(EMC_DEVICE lDevice)
        {
            myDevice = lDevice;
            // Phases are zero-based, so a device with num_phases of 3 allows phases 0 to 2.
            numericUpDownPhase.Maximum = myDevice.num_phases - 1;
            // Refreshes the buttons for the new device even when the phase value itself stays the
            // same.
            CheckSupport();
        }

        private void buttonGetV_Click(object sender, EventArgs e)
        {
            // The spinner's decimal value is cast to int for the phase, and string.Format shows
            // the reading with default formatting.
            textBoxGetV.Text = string.Format("{0}", myDevice.GetV((int)numericUpDownPhase.Value));
        }

        private void buttonGetI_Click(object sender, EventArgs e)
        {
            textBoxGetI.Text = string.Format("{0}", myDevice.GetI((int)numericUpDownPhase.Value));
        }

        private void buttonGetP_Click(object sender, EventArgs e)
        {
            textBoxGetP.Text = string.Format("{0}", myDevice.GetP((int)numericUpDownPhase.Value));
        }

        private void buttonGetQ_Click(object sender, EventArgs e)
        {
            textBoxGetQ.Text = string.Format("{0}", myDevice.GetQ((int)numericUpDownPhase.Value));
        }

        private void buttonGetS_Click(object sender, EventArgs e)
        {
            textBoxGetS.Text = string.Format("{0}", myDevice.GetS((int)numericUpDownPhase.Value));
        }

        private void buttonGetPF_Click(object sender, EventArgs e)
        {
            textBoxGetPF.Text = string.Format("{0}", myDevice.GetPF((int)numericUpDownPhase.Value));
        }

        private void buttonGetCF_Click(object sender, EventArgs e)
        {
            textBoxGetCF.Text = string.Format("{0}", myDevice.GetCF((int)numericUpDownPhase.Value));
        }

        private void buttonGetPH_Click(object sender, EventArgs e)
        {
            textBoxGetPH.Text = string.Format("{0}", myDevice.GetPH((int)numericUpDownPhase.Value));
        }

        private void buttonGetT_Click(object sender, EventArgs e)
        {
            // Temperature takes no phase argument, so the spinner does not affect this reading.
            textBoxGetT.Text = string.Format("{0}", myDevice.GetT());
        }

        private void buttonGetLF_Click(object sender, EventArgs e)
        {
            textBoxGetLF.Text = string.Format("{0}", myDevice.GetLF());
        }

        private void numericUpDownPhase_ValueChanged(object sender, EventArgs e)
        {
            CheckSupport();
        }

        /// <summary>
        /// Per-phase readings follow the chosen phase; temperature and line frequency belong to the
        /// whole device.
        /// </summary>
        private void CheckSupport()
        {
            int phase = (int)numericUpDownPhase.Value;
            // A disabled button cannot be clicked, so its getter is never called for a phase the
            // device reports as unsupported.
            buttonGetV.Enabled = myDevice.SupportsGetV(phase);
            buttonGetI.Enabled = myDevice.SupportsGetI(phase);
            buttonGetP.Enabled = myDevice.SupportsGetP(phase);
            buttonGetQ.Enabled = myDevice.SupportsGetQ(phase);
            buttonGetS.Enabled = myDevice.SupportsGetS(phase);
            buttonGetPF.Enabled = myDevice.SupportsGetPF(phase);
            buttonGetCF.Enabled = myDevice.SupportsGetCF(phase);
            buttonGetPH.Enabled = myDevice.SupportsGetPH(phase);
            buttonGetT.Enabled = myDevice.SupportsGetT();
            buttonGetLF.Enabled = myDevice.SupportsGetLF();
        }
    }
}
