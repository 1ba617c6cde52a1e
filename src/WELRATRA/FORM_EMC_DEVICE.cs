/*
 * Shows one EMC_DEVICE through tab pages. An info page shows the application name and version, and
 * the other pages host widgets that each receive the same device. SetDevice is the entry point: it
 * hands the device to the widgets, adds or removes the MinMax and DC pages from the device's
 * support flags, and shows the device status in a disabled, right-aligned menu item. The Connect
 * and Disconnect menu items call the device and refresh that status. Protected Add and Remove
 * helpers let derived forms reshape the tab set; each checks membership first, so repeated calls
 * never duplicate a page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRATRA
{
    public class FORM_EMC_DEVICE : Form
    {
        private System.ComponentModel.IContainer components;

        protected MenuStrip menuStrip1;
        protected ToolStripMenuItem connectionToolStripMenuItem;
        protected ToolStripMenuItem connectToolStripMenuItem;
        protected ToolStripMenuItem disconnectToolStripMenuItem;
        private TabPage tabPageDirect;
        private TabPage tabPageMetrology;
        private Widget_Metrology widget_Metrology1;

        public TabControl tabControl1;
        private TabPage tabPageInfo;
        private Widget_GetSetRegister widget_GetSetRegister1;
        private PictureBox pictureBox1;
        private TabPage tabPageEnergy;
        private Widget_Energy widget_Energy1;
        private ToolStripMenuItem statusToolStripMenuItem;
        private TextBox textBox2;
        private TextBox textBoxProductVersion;
        private TextBox textBox1;
        private TextBox textBoxProductName;
        private TabPage tabPageMinMax;
        private Widget_MinMax widget_MinMax1;
        /// <summary>
        /// Set through SetDevice, which also passes the device to the widgets; assigning this field
        /// directly leaves the widgets holding the previous device.
        /// </summary>
        public EMC_DEVICE myDevice;
        /// <summary>
        /// Typed as TabPage, but AddDC fills it with a tabPage_DC that is built on first need and
        /// then reused.
        /// </summary>
        protected TabPage tabPageDC;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu, the tab control and the five fixed pages; the DC page is not created
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FORM_EMC_DEVICE));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.connectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBoxProductName = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBoxProductVersion = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabPageDirect = new System.Windows.Forms.TabPage();
            this.widget_GetSetRegister1 = new Widget_GetSetRegister();
            this.tabPageMetrology = new System.Windows.Forms.TabPage();
            this.widget_Metrology1 = new Widget_Metrology();
            this.tabPageEnergy = new System.Windows.Forms.TabPage();
            this.widget_Energy1 = new Widget_Energy();
            this.tabPageMinMax = new System.Windows.Forms.TabPage();
            this.widget_MinMax1 = new Widget_MinMax();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPageDirect.SuspendLayout();
            this.tabPageMetrology.SuspendLayout();
            this.tabPageEnergy.SuspendLayout();
            this.tabPageMinMax.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectionToolStripMenuItem,
            this.statusToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1016, 24);
            this.menuStrip1.TabIndex = 73;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // connectionToolStripMenuItem
            // 
            this.connectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem});
            this.connectionToolStripMenuItem.Name = "connectionToolStripMenuItem";
            this.connectionToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.connectionToolStripMenuItem.Text = "Connection";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // statusToolStripMenuItem
            // 
            this.statusToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.statusToolStripMenuItem.Enabled = false;
            this.statusToolStripMenuItem.Name = "statusToolStripMenuItem";
            this.statusToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.statusToolStripMenuItem.Text = "Status";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageInfo);
            this.tabControl1.Controls.Add(this.tabPageDirect);
            this.tabControl1.Controls.Add(this.tabPageMetrology);
            this.tabControl1.Controls.Add(this.tabPageEnergy);
            this.tabControl1.Controls.Add(this.tabPageMinMax);
            this.tabControl1.Location = new System.Drawing.Point(0, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1018, 389);
            this.tabControl1.TabIndex = 94;
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.Controls.Add(this.textBox1);
            this.tabPageInfo.Controls.Add(this.textBoxProductName);
            this.tabPageInfo.Controls.Add(this.textBox2);
            this.tabPageInfo.Controls.Add(this.textBoxProductVersion);
            this.tabPageInfo.Controls.Add(this.pictureBox1);
            this.tabPageInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInfo.Size = new System.Drawing.Size(1010, 363);
            this.tabPageInfo.TabIndex = 2;
            this.tabPageInfo.Text = "Info";
            this.tabPageInfo.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(7, 311);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(80, 20);
            this.textBox1.TabIndex = 4;
            this.textBox1.Text = "NAME";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxProductName
            // 
            this.textBoxProductName.Location = new System.Drawing.Point(93, 311);
            this.textBoxProductName.Name = "textBoxProductName";
            this.textBoxProductName.ReadOnly = true;
            this.textBoxProductName.Size = new System.Drawing.Size(353, 20);
            this.textBoxProductName.TabIndex = 3;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(7, 337);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(80, 20);
            this.textBox2.TabIndex = 2;
            this.textBox2.Text = "VERSION";
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxProductVersion
            // 
            this.textBoxProductVersion.Location = new System.Drawing.Point(93, 337);
            this.textBoxProductVersion.Name = "textBoxProductVersion";
            this.textBoxProductVersion.ReadOnly = true;
            this.textBoxProductVersion.Size = new System.Drawing.Size(353, 20);
            this.textBoxProductVersion.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(440, 169);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // tabPageDirect
            // 
            this.tabPageDirect.Controls.Add(this.widget_GetSetRegister1);
            this.tabPageDirect.Location = new System.Drawing.Point(4, 22);
            this.tabPageDirect.Name = "tabPageDirect";
            this.tabPageDirect.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDirect.Size = new System.Drawing.Size(1010, 363);
            this.tabPageDirect.TabIndex = 0;
            this.tabPageDirect.Text = "Direct";
            this.tabPageDirect.UseVisualStyleBackColor = true;
            // 
            // widget_GetSetRegister1
            // 
            this.widget_GetSetRegister1.Location = new System.Drawing.Point(6, 6);
            this.widget_GetSetRegister1.Name = "widget_GetSetRegister1";
            this.widget_GetSetRegister1.Size = new System.Drawing.Size(997, 235);
            this.widget_GetSetRegister1.TabIndex = 0;
            // 
            // tabPageMetrology
            // 
            this.tabPageMetrology.Controls.Add(this.widget_Metrology1);
            this.tabPageMetrology.Location = new System.Drawing.Point(4, 22);
            this.tabPageMetrology.Name = "tabPageMetrology";
            this.tabPageMetrology.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMetrology.Size = new System.Drawing.Size(1010, 363);
            this.tabPageMetrology.TabIndex = 1;
            this.tabPageMetrology.Text = "Metrology";
            this.tabPageMetrology.UseVisualStyleBackColor = true;
            // 
            // widget_Metrology1
            // 
            this.widget_Metrology1.Location = new System.Drawing.Point(0, 0);
            this.widget_Metrology1.Name = "widget_Metrology1";
            this.widget_Metrology1.Size = new System.Drawing.Size(544, 306);
            this.widget_Metrology1.TabIndex = 0;
            // 
            // tabPageEnergy
            // 
            this.tabPageEnergy.Controls.Add(this.widget_Energy1);
            this.tabPageEnergy.Location = new System.Drawing.Point(4, 22);
            this.tabPageEnergy.Name = "tabPageEnergy";
            this.tabPageEnergy.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEnergy.Size = new System.Drawing.Size(1010, 363);
            this.tabPageEnergy.TabIndex = 3;
            this.tabPageEnergy.Text = "Energy";
            this.tabPageEnergy.UseVisualStyleBackColor = true;
            // 
            // widget_Energy1
            // 
            this.widget_Energy1.Location = new System.Drawing.Point(0, 0);
            this.widget_Energy1.Name = "widget_Energy1";
            this.widget_Energy1.Size = new System.Drawing.Size(375, 251);
            this.widget_Energy1.TabIndex = 0;
            // 
            // tabPageMinMax
            // 
            this.tabPageMinMax.Controls.Add(this.widget_MinMax1);
            this.tabPageMinMax.Location = new System.Drawing.Point(4, 22);
            this.tabPageMinMax.Name = "tabPageMinMax";
            this.tabPageMinMax.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMinMax.Size = new System.Drawing.Size(1010, 363);
            this.tabPageMinMax.TabIndex = 6;
            this.tabPageMinMax.Text = "MinMax";
            this.tabPageMinMax.UseVisualStyleBackColor = true;
            // 
            // widget_MinMax1
            // 
            this.widget_MinMax1.Location = new System.Drawing.Point(0, 0);
            this.widget_MinMax1.Name = "widget_MinMax1";
            this.widget_MinMax1.Size = new System.Drawing.Size(364, 309);
            this.widget_MinMax1.TabIndex = 0;
            // 
            // FORM_EMC_DEVICE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1016, 417);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "FORM_EMC_DEVICE";
            this.Text = "WELREVEX EMC DEVICE";
            this.Load += new System.EventHandler(this.FORM_EMC_DEVICE_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPageDirect.ResumeLayout(false);
            this.tabPageMetrology.ResumeLayout(false);
            this.tabPageEnergy.ResumeLayout(false);
            this.tabPageMinMax.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public FORM_EMC_DEVICE()
        {
            InitializeComponent();
            InitializeCommon();
            SetDevice(new EMC_DEVICE());
        }

        /// <summary>
        /// A null lDevice leaves the widgets, the name and the title unset, because SetDevice only
        /// stores the null.
        /// </summary>
        public FORM_EMC_DEVICE(EMC_DEVICE lDevice)
        {
            InitializeComponent();
            InitializeCommon();
            SetDevice(lDevice);
        }

        private void InitializeCommon()
        {
            textBoxProductName.Text = Application.ProductName;
            textBoxProductVersion.Text = Application.ProductVersion;
            tabPageDC = null;
        }

        private void FORM_EMC_DEVICE_Load(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pushes the device to the three fixed widgets, then rebuilds the optional pages, then
        /// sets the status text from the device's current open state. The control Name becomes the
        /// device ID, and the window title becomes the device's runtime type name.
        /// </summary>
        public virtual void SetDevice(EMC_DEVICE lDevice)
        {
            myDevice = lDevice;
            if (myDevice != null)
            {
                this.Name = myDevice.GetID();
                widget_GetSetRegister1.SetDevice(myDevice);
                widget_Metrology1.SetDevice(myDevice);
                widget_Energy1.SetDevice(myDevice);

                ProcessSupport_MinMax();
                ProcessSupport_DC();

                if (myDevice.IsOpen)
                {
                    myDeviceOpened();
                }
                else
                {
                    myDeviceClosed();
                }

                this.Text = myDevice.GetType().ToString();
            }
        }

        /// <summary>
        /// Clears every page, including Info; tabPageDC keeps its object, so a later AddDC re-adds
        /// that same page rather than building a new one.
        /// </summary>
        protected void RemoveAll()
        {
            tabControl1.TabPages.Clear();
        }

        protected void RemoveInfo()
        {
            if (tabControl1.TabPages.Contains(tabPageInfo))
            {
                tabControl1.TabPages.Remove(tabPageInfo);
            }
        }

        protected void AddInfo()
        {
            if (!tabControl1.TabPages.Contains(tabPageInfo))
            {
                tabControl1.TabPages.Add(tabPageInfo);
            }
        }

        protected void RemoveMetrology()
        {
            if (tabControl1.TabPages.Contains(tabPageMetrology))
            {
                tabControl1.TabPages.Remove(tabPageMetrology);
            }
        }

        protected void AddMetrology()
        {
            if (!tabControl1.TabPages.Contains(tabPageMetrology))
            {
                tabControl1.TabPages.Add(tabPageMetrology);
            }
        }

        protected void RemoveDC()
        {
            if (tabPageDC != null && tabControl1.TabPages.Contains(tabPageDC))
            {
                tabControl1.TabPages.Remove(tabPageDC);
            }
        }

        /// <summary>
        /// The DC page is constructed with the device current at first use; later devices reach it
        /// only through the SetDevice call in ProcessSupport_DC.
        /// </summary>
        protected void AddDC()
        {
            if (tabPageDC == null)
            {
                tabPageDC = new tabPage_DC(myDevice);
            }
            if (tabPageDC != null && !tabControl1.TabPages.Contains(tabPageDC))
            {
                tabControl1.TabPages.Add(tabPageDC);
            }
        }
        /// <summary>
        /// ProcessSupport_DC removes and then re-adds the page, so a supported DC page ends up
        /// last. For example, tabs ordered Info, Direct, Metrology, Energy, DC, MinMax become Info,
        /// Direct, Metrology, Energy, MinMax, DC.
        /// </summary>
        protected void MoveToTheBack_DC()
        {
            ProcessSupport_DC();
        }

        /// <summary>
        /// Removal comes first, so an unsupported or null device leaves no DC page. The cast relies
        /// on tabPageDC holding the tabPage_DC that AddDC creates.
        /// </summary>
        protected void ProcessSupport_DC()
        {
            RemoveDC();
            if (myDevice != null)
            {                
                if (myDevice.supports_dc)
                {
                    AddDC();
                    ((tabPage_DC)tabPageDC).SetDevice(myDevice);
                }
            }
        }
        protected void RemoveDirect()
        {
            if (tabControl1.TabPages.Contains(tabPageDirect))
            {
                tabControl1.TabPages.Remove(tabPageDirect);
            }
        }

        protected void AddDirect()
        {
            if (!tabControl1.TabPages.Contains(tabPageDirect))
            {
                tabControl1.TabPages.Add(tabPageDirect);
            }
        }

        protected void RemoveMinMax()
        {
            if (tabControl1.TabPages.Contains(tabPageMinMax))
            {
                tabControl1.TabPages.Remove(tabPageMinMax);
            }
        }

        protected void AddMinMax()
        {
            if (!tabControl1.TabPages.Contains(tabPageMinMax))
            {
                tabControl1.TabPages.Add(tabPageMinMax);
            }
        }
        /// <summary>
        /// Like MoveToTheBack_DC, the remove-then-add in ProcessSupport_MinMax moves a supported
        /// MinMax page to the end of the tabs.
        /// </summary>
        protected void MoveMinMaxToTheBack()
        {
            ProcessSupport_MinMax();
        }

        /// <summary>
        /// The MinMax widget receives the device only when the device supports it, unlike the three
        /// fixed widgets that SetDevice always updates.
        /// </summary>
        protected void ProcessSupport_MinMax()
        {
            RemoveMinMax();
            if (myDevice != null)
            {
                if (myDevice.supports_minmax)
                {
                    AddMinMax();
                    widget_MinMax1.SetDevice(myDevice);
                }
            }
        }

        protected void RemoveError()
        {

        }

        protected void AddError()
        {

        }

        protected void MoveErrorToTheBack()
        {
            RemoveError();
            AddError();
        }

        /// <summary>
        /// Reads the status from myDevice, so a device must be set before this is called.
        /// </summary>
        public void myDeviceOpened()
        {
            statusToolStripMenuItem.Text = myDevice.GetMELLENEXtatus();
        }

        public void myDeviceClosed()
        {
            statusToolStripMenuItem.Text = myDevice.GetMELLENEXtatus();
        }

        /// <summary>
        /// Acts only when a device is set and not already open; the status text is refreshed after
        /// Connect returns, whatever the outcome.
        /// </summary>
        protected void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (myDevice != null && !myDevice.IsOpen)
            {
                myDevice.Connect();
                statusToolStripMenuItem.Text = myDevice.GetMELLENEXtatus();
            }
        }

        /// <summary>
        /// Acts only on an open device, then refreshes the status text from the device after
        /// Disconnect.
        /// </summary>
        protected void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (myDevice != null && myDevice.IsOpen)
            {
                myDevice.Disconnect();
                statusToolStripMenuItem.Text = myDevice.GetMELLENEXtatus();
            }
        }
    }
}
