/*
 * Shows one bootloader widget in a tab titled "Boot Loader" and passes the chosen device straight
 * to it.
 */
using System.Windows.Forms;

namespace WELRATRA
{
    public class tabPage_BootLoader : TabPage
    {
        protected Widget_BootLoader myWidget;
        public tabPage_BootLoader()
        {
            // InitializeComponent must run before SetDevice, because it creates the myWidget that
            // SetDevice calls.
            InitializeComponent();
            SetDevice(null);
        }

        public tabPage_BootLoader(EMC_DEVICE_COM lDevice)
        {
            InitializeComponent();
            SetDevice(lDevice);
        }

        public void SetDevice(EMC_DEVICE_COM lDevice)
        {
            myWidget.SetDevice(lDevice);
        }

        void InitializeComponent()
        {
            myWidget = new Widget_BootLoader();
            this.SuspendLayout();
            myWidget.Location = new System.Drawing.Point(0, 0);
            myWidget.Name = "myWidget";
            myWidget.Size = new System.Drawing.Size(630, 82);
            myWidget.TabIndex = 0;
            this.Controls.Add(myWidget);
            this.Text = "Boot Loader";
            this.ResumeLayout(false);
        }
    }
}
