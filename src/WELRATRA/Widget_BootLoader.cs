/*
 * A small control that takes a HEX file path, typed in or picked through WELREVEX_UTIL's dialog.
 * On Send it hands an open reader on that file to the bound device's SendBootLoaderFile, then
 * writes PASS, or FAIL with a reason, into the response box.
 */
using System;
using System.Windows.Forms;
using MELLENEX;

namespace WELRATRA
{
    /// <summary>
    /// Sends an Intel HEX file to a device in boot loader mode and shows whether it passed.
    /// </summary>
    public class Widget_BootLoader : UserControl
    {
        private EMC_DEVICE_COM myDevice;
        private WELREVEX_UTIL myUtil;

        public Widget_BootLoader()
        {
            InitializeComponent();
            myUtil = new WELREVEX_UTIL();
            myDevice = null;
        }

        /// <summary>
        /// The device may be null, and then nothing is sent.
        /// </summary>
        public void SetDevice(EMC_DEVICE_COM lDevice)
        {
            myDevice = lDevice;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                textBoxFileName.Text = myUtil.OpenFileDialog("Select HEX File to Send", "Intel HEX|*.hex|All Files|*.*");
            }
            catch
            {
                // A cancelled dialog keeps the file name as it was.
            }
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            // The old result is cleared and repainted at once because the send runs inside this
            // click handler on the UI thread, and the box would otherwise keep showing the last
            // result until the send finishes.
            textBoxResponse.Text = "";
            textBoxResponse.Refresh();

            if (myDevice == null)
            {
                textBoxResponse.Text = "FAIL: No Device";
                return;
            }

            System.IO.StreamReader lfile;
            try
            {
                // Any failure to open the file, such as an empty or missing path, is reported as
                // Cannot Read File without touching the device.
                lfile = new System.IO.StreamReader(textBoxFileName.Text);
            }
            catch
            {
                textBoxResponse.Text = "FAIL: Cannot Read File";
                return;
            }

            try
            {
                if (myDevice.SendBootLoaderFile(lfile))
                {
                    textBoxResponse.Text = "PASS";
                }
                else
                {
                    textBoxResponse.Text = "FAIL";
                }
            }
            finally
            {
                // The reader is closed whether the send passes, fails or throws; an exception from
                // SendBootLoaderFile still leaves the handler after this.
                lfile.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so this check normally skips and only
            // base.Dispose runs, which disposes the child controls through Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.buttonSend = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxResponse = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "HEX FILE";
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Location = new System.Drawing.Point(72, 6);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(330, 20);
            this.textBoxFileName.TabIndex = 1;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(408, 4);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(120, 23);
            this.buttonBrowse.TabIndex = 2;
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(408, 33);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(120, 23);
            this.buttonSend.TabIndex = 3;
            this.buttonSend.Text = "Send To Boot Loader";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "RESPONSE";
            // 
            // textBoxResponse
            // 
            this.textBoxResponse.Location = new System.Drawing.Point(72, 35);
            this.textBoxResponse.Name = "textBoxResponse";
            this.textBoxResponse.ReadOnly = true;
            this.textBoxResponse.Size = new System.Drawing.Size(330, 20);
            this.textBoxResponse.TabIndex = 5;
            // 
            // Widget_BootLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxFileName);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxResponse);
            this.Name = "Widget_BootLoader";
            this.Size = new System.Drawing.Size(630, 82);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxResponse;
    }
}
