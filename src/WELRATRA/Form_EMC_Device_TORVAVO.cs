/*
 * Adds a "TORVAVO Commands" tab in front of the base form's tabs and binds a TORVAVO device to
 * both the base form and that tab's commands widget.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace WELRATRA
{
    public class FORM_EMC_DEVICE_TORVAVO : WELRATRA.FORM_EMC_DEVICE_COM
    {

        public FORM_EMC_DEVICE_TORVAVO():base()
        {
            InitializeComponent();
        }

    

        /// <summary>
        /// Hides rather than overrides the base SetDevice, so only callers holding this form type
        /// reach the TORVAVO commands widget.
        /// </summary>
        public virtual void SetDevice(EMC_DEVICE_TORVAVO lDevice)
        {

            // A null device is ignored, which leaves the previous binding on the form and the
            // widget unchanged.
            if (lDevice != null)
            {
                this.myDevice = lDevice;
                // The base form is bound before the TORVAVO tab, so its own tabs are ready first.
                base.SetDevice(lDevice);
                this.widget_TORVAVOCommands1.SetDevice(lDevice);
              
            }
        }

        /// <summary>
        /// SetChildIndex 0 puts the new tab first in tabControl1, ahead of the pages the base form
        /// created.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPageTORVAVO = new System.Windows.Forms.TabPage();
            this.widget_TORVAVOCommands1 = new WELRATRA.Widget_TORVAVOCommands();
            this.tabControl1.SuspendLayout();
            this.tabPageTORVAVO.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageTORVAVO);
            this.tabControl1.Controls.SetChildIndex(this.tabPageTORVAVO, 0);
            // 
            // tabPageTORVAVO
            // 
            this.tabPageTORVAVO.Controls.Add(this.widget_TORVAVOCommands1);
            this.tabPageTORVAVO.Location = new System.Drawing.Point(4, 22);
            this.tabPageTORVAVO.Name = "tabPageTORVAVO";
            this.tabPageTORVAVO.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTORVAVO.Size = new System.Drawing.Size(1010, 363);
            this.tabPageTORVAVO.TabIndex = 2;
            this.tabPageTORVAVO.Text = "TORVAVO Commands";
            this.tabPageTORVAVO.UseVisualStyleBackColor = true;
            // 
            // widget_TORVAVOCommands1
            // 
            this.widget_TORVAVOCommands1.Location = new System.Drawing.Point(6, 10);
            this.widget_TORVAVOCommands1.Name = "widget_TORVAVOCommands1";
            this.widget_TORVAVOCommands1.Size = new System.Drawing.Size(878, 347);
            this.widget_TORVAVOCommands1.TabIndex = 0;
            // 
            // FORM_EMC_DEVICE_TORVAVO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1050, 477);
            this.Name = "FORM_EMC_DEVICE_TORVAVO";
            this.tabControl1.ResumeLayout(false);
            this.tabPageTORVAVO.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.TabPage tabPageTORVAVO;
        private System.ComponentModel.IContainer components;
        private WELRATRA.Widget_TORVAVOCommands widget_TORVAVOCommands1;

    }
}
