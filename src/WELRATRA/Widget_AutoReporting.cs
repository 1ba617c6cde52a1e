/*
 * Lets the user switch a device between interactive and auto-reporting mode, shows incoming
 * auto-report lines, and can copy them to a log file. A 200 ms timer, started in each constructor,
 * moves every line the device has waiting into the text box. The log file is written only while a
 * stream is open and logging is switched on, and the two log buttons manage these together. The
 * whole control is hidden when the bound device does not support auto-reporting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELLENEX;


namespace WELRATRA
{
    public class Widget_AutoReporting : UserControl
    {

        private EMC_DEVICE_COM myDevice;
        /// <summary>
        /// Writes to myStream happen only while this is true, and it is reset to false whenever a
        /// file is opened or closed.
        /// </summary>
        private bool logging;
        private System.IO.StreamWriter myStream;

        public Widget_AutoReporting()
        {
            InitializeComponent();
            myStream = null;
            this.logging = false;
            // The default constructor binds a new EMC_DEVICE_COM, so the timer has a device to
            // poll from the start.
            this.SetDevice(new EMC_DEVICE_COM());
            timer1.Start();
        }

        public Widget_AutoReporting(EMC_DEVICE_COM lDevice)
        {
            InitializeComponent();
            myStream = null;
            this.logging = false;
            
            this.SetDevice(lDevice);
            timer1.Start();
        }

        public void SetDevice(EMC_DEVICE_COM lDevice)
        {
            this.myDevice = lDevice;
            // Visibility follows the device's flag on each call, so binding another device can
            // show or hide the widget.
            if (myDevice.supports_auto_reporting)
            {
                this.Show();
            }
            else
            {
                this.Hide();
            }
        }

        #region BUTTONS

        private void buttonAutoReportingOff_Click(object sender, EventArgs e)
        {
            textBoxResponse.Text = "";
            // Success is judged by the returned value matching the requested state: INTERACTIVE
            // for off, AUTOREPORT for on.
            if (myDevice.SetMELLENEXtate(EMC_DEVICE_COM.INTERACTIVE) == EMC_DEVICE_COM.INTERACTIVE)
            {
                textBoxResponse.Text = "OK";
            }
            else
            {
                textBoxResponse.Text = "Failed";
            }
        }

        private void buttonAutoReportingOn_Click(object sender, EventArgs e)
        {
            textBoxResponse.Text = "";
            if (myDevice.SetMELLENEXtate(EMC_DEVICE_COM.AUTOREPORT) == EMC_DEVICE_COM.AUTOREPORT)
            {
                textBoxResponse.Text = "OK";
            }
            else
            {
                textBoxResponse.Text = "Failed";
            }
            // The display is cleared whether or not the switch succeeded, so it then shows only
            // data received afterwards.
            textBoxAutoData.Text = "";
        }

        #endregion BUTTONS

 

        private void timer1_Tick(object sender, EventArgs e)
        {
            string w = myDevice.ReadExistingLineAuto();
            // Reading continues until an empty string comes back, so one tick empties everything
            // queued; each line gets the current time as a prefix, separated by a comma.
            while (w != "")
            {
                textBoxAutoData.Text += String.Format("{0},{1}", DateTime.Now, w);
                if (myStream != null && logging)
                {
                    myStream.Write(String.Format("{0},{1}", DateTime.Now, w));
                }
                w = myDevice.ReadExistingLineAuto();
            }

        }

        private void Widget_AutoReporting_Load(object sender, EventArgs e)
        {

        }

        #region FILE_LOGGING

        private void buttonLogFile_Click(object sender, EventArgs e)
        {
            // The same button opens and closes the file; opening leaves logging paused until Start
            // Logging is pressed, and a cancelled dialog leaves the state unchanged.
            if (myStream == null)
            {
                WELREVEX_UTIL util = new WELREVEX_UTIL();
                myStream = util.OpenOutputFile();
                if (myStream != null)
                {
                    buttonLogFile.Text = "Close Log File";
                    this.logging = false;
                    buttonLogPause.Text = "Start Logging";
                    buttonLogPause.Enabled = true;
                }
            }
            else
            {
                myStream.Close();
                myStream.Dispose();
                myStream = null;
                buttonLogFile.Text = "Open Log File";
                this.logging = false;
                buttonLogPause.Text = "Start Logging";
                buttonLogPause.Enabled = false;
            }
        }



        private void buttonLogPause_Click(object sender, EventArgs e)
        {
            // Toggling does nothing while no file is open.
            if (myStream != null)
            {
                if (this.logging)
                {
                    this.logging = false;
                    buttonLogPause.Text = "Start Logging";
                }
                else
                {

                    this.logging = true;
                    buttonLogPause.Text = "Stop Logging";
                }
            }
        }


        #endregion FILE_LOGGING









        private void textBoxAutoData_TextChanged(object sender, EventArgs e)
        {

            // Keeps the box bounded: once it passes 1024 characters the oldest 512 are dropped, so
            // 1100 becomes 588; setting Text raises this handler again, but the shorter text no
            // longer meets the test.
            if (textBoxAutoData.TextLength > 1024)
            {
                textBoxAutoData.Text = textBoxAutoData.Text.Substring(512);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // An open log file is closed with the widget.
            if (disposing && (myStream != null))
            {
                myStream.Close();
                myStream = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonAutoReportingOff = new System.Windows.Forms.Button();
            this.buttonAutoReportingOn = new System.Windows.Forms.Button();
            this.textBoxResponse = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxAutoData = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.buttonLogPause = new System.Windows.Forms.Button();
            this.buttonLogFile = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // buttonAutoReportingOff
            // 
            this.buttonAutoReportingOff.Location = new System.Drawing.Point(151, 6);
            this.buttonAutoReportingOff.Name = "buttonAutoReportingOff";
            this.buttonAutoReportingOff.Size = new System.Drawing.Size(144, 23);
            this.buttonAutoReportingOff.TabIndex = 14;
            this.buttonAutoReportingOff.Text = "Auto Reporting Off";
            this.buttonAutoReportingOff.UseVisualStyleBackColor = true;
            this.buttonAutoReportingOff.Click += new System.EventHandler(this.buttonAutoReportingOff_Click);
            // 
            // buttonAutoReportingOn
            // 
            this.buttonAutoReportingOn.Location = new System.Drawing.Point(3, 6);
            this.buttonAutoReportingOn.Name = "buttonAutoReportingOn";
            this.buttonAutoReportingOn.Size = new System.Drawing.Size(144, 23);
            this.buttonAutoReportingOn.TabIndex = 13;
            this.buttonAutoReportingOn.Text = "Auto Reporting On";
            this.buttonAutoReportingOn.UseVisualStyleBackColor = true;
            this.buttonAutoReportingOn.Click += new System.EventHandler(this.buttonAutoReportingOn_Click);
            // 
            // textBoxResponse
            // 
            this.textBoxResponse.Enabled = false;
            this.textBoxResponse.Location = new System.Drawing.Point(365, 7);
            this.textBoxResponse.Name = "textBoxResponse";
            this.textBoxResponse.Size = new System.Drawing.Size(351, 20);
            this.textBoxResponse.TabIndex = 41;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(301, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 40;
            this.label3.Text = "RESPONSE";
            // 
            // textBoxAutoData
            // 
            this.textBoxAutoData.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAutoData.Location = new System.Drawing.Point(9, 62);
            this.textBoxAutoData.Multiline = true;
            this.textBoxAutoData.Name = "textBoxAutoData";
            this.textBoxAutoData.ReadOnly = true;
            this.textBoxAutoData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxAutoData.Size = new System.Drawing.Size(707, 272);
            this.textBoxAutoData.TabIndex = 42;
            this.textBoxAutoData.WordWrap = false;
            this.textBoxAutoData.TextChanged += new System.EventHandler(this.textBoxAutoData_TextChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // buttonLogPause
            // 
            this.buttonLogPause.Enabled = false;
            this.buttonLogPause.Location = new System.Drawing.Point(151, 33);
            this.buttonLogPause.Name = "buttonLogPause";
            this.buttonLogPause.Size = new System.Drawing.Size(144, 23);
            this.buttonLogPause.TabIndex = 44;
            this.buttonLogPause.Text = "Start Logging";
            this.buttonLogPause.UseVisualStyleBackColor = true;
            this.buttonLogPause.Click += new System.EventHandler(this.buttonLogPause_Click);
            // 
            // buttonLogFile
            // 
            this.buttonLogFile.Location = new System.Drawing.Point(3, 33);
            this.buttonLogFile.Name = "buttonLogFile";
            this.buttonLogFile.Size = new System.Drawing.Size(144, 23);
            this.buttonLogFile.TabIndex = 43;
            this.buttonLogFile.Text = "Open Log File";
            this.buttonLogFile.UseVisualStyleBackColor = true;
            this.buttonLogFile.Click += new System.EventHandler(this.buttonLogFile_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Widget_AutoReporting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonLogPause);
            this.Controls.Add(this.buttonLogFile);
            this.Controls.Add(this.textBoxAutoData);
            this.Controls.Add(this.textBoxResponse);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonAutoReportingOff);
            this.Controls.Add(this.buttonAutoReportingOn);
            this.Name = "Widget_AutoReporting";
            this.Size = new System.Drawing.Size(722, 346);
            this.Load += new System.EventHandler(this.Widget_AutoReporting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonAutoReportingOff;
        private System.Windows.Forms.Button buttonAutoReportingOn;
        private System.Windows.Forms.TextBox textBoxResponse;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxAutoData;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button buttonLogPause;
        private System.Windows.Forms.Button buttonLogFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

    }
}
