using System.Windows.Forms;

namespace WELRATRA
{
    /// <summary>
    /// Window for a serial device: the tabs of FORM_EMC_DEVICE, plus the Boot Loader and Auto
    /// Reporting tabs for the modes the device supports.
    /// </summary>
    public class FORM_EMC_DEVICE_COM : FORM_EMC_DEVICE
    {
        private tabPage_BootLoader tabPageBootLoader;
        private TabPage tabPageAutoReporting;
        private Widget_AutoReporting widget_AutoReporting1;

        public FORM_EMC_DEVICE_COM()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the base form, then shows the tab of each serial mode the device supports, after
        /// the other tabs.
        /// </summary>
        public virtual void SetDevice(EMC_DEVICE_COM lDevice)
        {
            base.SetDevice(lDevice);
            if (lDevice != null)
            {
                this.tabPageBootLoader.SetDevice(lDevice);
                this.widget_AutoReporting1.SetDevice(lDevice);
                ProcessSupport_Page(this.tabPageBootLoader, lDevice.supports_bootloader);
                ProcessSupport_Page(this.tabPageAutoReporting, lDevice.supports_auto_reporting);
            }
        }

        /// <summary>
        /// Removes the page, and adds it again at the back when it is supported.
        /// </summary>
        private void ProcessSupport_Page(TabPage lPage, bool lSupported)
        {
            if (tabControl1.TabPages.Contains(lPage))
            {
                tabControl1.TabPages.Remove(lPage);
            }
            if (lSupported)
            {
                tabControl1.TabPages.Add(lPage);
            }
        }

        private void InitializeComponent()
        {
            this.tabPageBootLoader = new WELRATRA.tabPage_BootLoader();
            this.tabPageAutoReporting = new System.Windows.Forms.TabPage();
            this.widget_AutoReporting1 = new WELRATRA.Widget_AutoReporting();
            this.tabPageAutoReporting.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageBootLoader
            // 
            this.tabPageBootLoader.Location = new System.Drawing.Point(4, 22);
            this.tabPageBootLoader.Name = "tabPageBootLoader";
            this.tabPageBootLoader.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBootLoader.Size = new System.Drawing.Size(1010, 363);
            this.tabPageBootLoader.UseVisualStyleBackColor = true;
            // 
            // tabPageAutoReporting
            // 
            this.tabPageAutoReporting.Controls.Add(this.widget_AutoReporting1);
            this.tabPageAutoReporting.Location = new System.Drawing.Point(4, 22);
            this.tabPageAutoReporting.Name = "tabPageAutoReporting";
            this.tabPageAutoReporting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAutoReporting.Size = new System.Drawing.Size(1010, 363);
            this.tabPageAutoReporting.Text = "Auto Reporting";
            this.tabPageAutoReporting.UseVisualStyleBackColor = true;
            // 
            // widget_AutoReporting1
            // 
            this.widget_AutoReporting1.Location = new System.Drawing.Point(6, 6);
            this.widget_AutoReporting1.Name = "widget_AutoReporting1";
            this.widget_AutoReporting1.Size = new System.Drawing.Size(722, 346);
            this.widget_AutoReporting1.TabIndex = 0;
            // 
            // FORM_EMC_DEVICE_COM
            // 
            this.Name = "FORM_EMC_DEVICE_COM";
            this.tabPageAutoReporting.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The pages of unsupported modes are not in the form's controls, so they are disposed
        /// here, with the auto reporting timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.tabPageBootLoader.Dispose();
                this.tabPageAutoReporting.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
