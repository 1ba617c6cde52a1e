/*
 * Wraps a Widget_DC in a tab page titled "DC" and forwards a device to it, either at construction
 * or later through SetDevice.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WELRATRA
{
    public class tabPage_DC : TabPage
    {
        public Widget_DC myWidget;

        public tabPage_DC()
            : base()
        {
            this.InitializeComponent();
            this.SetDevice(null);
        }

        public tabPage_DC(EMC_DEVICE lDevice)
            : base()
        {
            this.InitializeComponent();
            this.SetDevice(lDevice);
        }

        private void InitializeComponent()
        {
            this.myWidget = new WELRATRA.Widget_DC();
            this.SuspendLayout();
            // 
            // myWidget
            // 
            this.myWidget.Location = new System.Drawing.Point(0, 0);
            this.myWidget.Name = "myWidget";
            this.myWidget.Size = new System.Drawing.Size(367, 133);
            this.myWidget.TabIndex = 0;
            this.Controls.Add(this.myWidget);
            this.Text = "DC";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Forwards straight to the widget; the page keeps no device of its own.
        /// </summary>
        public void SetDevice(EMC_DEVICE lDevice)
        {
            myWidget.SetDevice(lDevice);
        }
    }
}
