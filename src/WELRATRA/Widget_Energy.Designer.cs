namespace WELRATRA
{
    partial class Widget_Energy
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownPhase = new System.Windows.Forms.NumericUpDown();
            this.buttonGetEPE = new System.Windows.Forms.Button();
            this.textBoxGetEPE = new System.Windows.Forms.TextBox();
            this.buttonGetEPI = new System.Windows.Forms.Button();
            this.textBoxGetEPI = new System.Windows.Forms.TextBox();
            this.buttonGetEP = new System.Windows.Forms.Button();
            this.textBoxGetEP = new System.Windows.Forms.TextBox();
            this.groupBoxP = new System.Windows.Forms.GroupBox();
            this.groupBoxQ = new System.Windows.Forms.GroupBox();
            this.buttonGetEQ = new System.Windows.Forms.Button();
            this.textBoxGetEQ = new System.Windows.Forms.TextBox();
            this.textBoxGetEQI = new System.Windows.Forms.TextBox();
            this.buttonGetEQI = new System.Windows.Forms.Button();
            this.textBoxGetEQE = new System.Windows.Forms.TextBox();
            this.buttonGetEQE = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPhase)).BeginInit();
            this.groupBoxP.SuspendLayout();
            this.groupBoxQ.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(141, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 139;
            this.label1.Text = "Device Phase";
            // 
            // numericUpDownPhase
            // 
            this.numericUpDownPhase.Location = new System.Drawing.Point(3, 22);
            this.numericUpDownPhase.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownPhase.Name = "numericUpDownPhase";
            this.numericUpDownPhase.Size = new System.Drawing.Size(352, 20);
            this.numericUpDownPhase.TabIndex = 137;
            this.numericUpDownPhase.ValueChanged += new System.EventHandler(this.numericUpDownPhase_ValueChanged);
            // 
            // buttonGetEPE
            // 
            this.buttonGetEPE.Location = new System.Drawing.Point(234, 19);
            this.buttonGetEPE.Name = "buttonGetEPE";
            this.buttonGetEPE.Size = new System.Drawing.Size(108, 23);
            this.buttonGetEPE.TabIndex = 132;
            this.buttonGetEPE.Text = "Export";
            this.buttonGetEPE.UseVisualStyleBackColor = true;
            this.buttonGetEPE.Click += new System.EventHandler(this.buttonGetEPE_Click);
            // 
            // textBoxGetEPE
            // 
            this.textBoxGetEPE.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetEPE.Location = new System.Drawing.Point(234, 50);
            this.textBoxGetEPE.Name = "textBoxGetEPE";
            this.textBoxGetEPE.ReadOnly = true;
            this.textBoxGetEPE.Size = new System.Drawing.Size(108, 20);
            this.textBoxGetEPE.TabIndex = 131;
            this.textBoxGetEPE.Text = "0";
            this.textBoxGetEPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetEPI
            // 
            this.buttonGetEPI.Location = new System.Drawing.Point(120, 19);
            this.buttonGetEPI.Name = "buttonGetEPI";
            this.buttonGetEPI.Size = new System.Drawing.Size(108, 23);
            this.buttonGetEPI.TabIndex = 130;
            this.buttonGetEPI.Text = "Import";
            this.buttonGetEPI.UseVisualStyleBackColor = true;
            this.buttonGetEPI.Click += new System.EventHandler(this.buttonGetEPI_Click);
            // 
            // textBoxGetEPI
            // 
            this.textBoxGetEPI.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetEPI.Location = new System.Drawing.Point(120, 50);
            this.textBoxGetEPI.Name = "textBoxGetEPI";
            this.textBoxGetEPI.ReadOnly = true;
            this.textBoxGetEPI.Size = new System.Drawing.Size(108, 20);
            this.textBoxGetEPI.TabIndex = 129;
            this.textBoxGetEPI.Text = "0";
            this.textBoxGetEPI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetEP
            // 
            this.buttonGetEP.Location = new System.Drawing.Point(6, 19);
            this.buttonGetEP.Name = "buttonGetEP";
            this.buttonGetEP.Size = new System.Drawing.Size(108, 23);
            this.buttonGetEP.TabIndex = 128;
            this.buttonGetEP.Text = "Net";
            this.buttonGetEP.UseVisualStyleBackColor = true;
            this.buttonGetEP.Click += new System.EventHandler(this.buttonGetEP_Click);
            // 
            // textBoxGetEP
            // 
            this.textBoxGetEP.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetEP.Location = new System.Drawing.Point(6, 50);
            this.textBoxGetEP.Name = "textBoxGetEP";
            this.textBoxGetEP.ReadOnly = true;
            this.textBoxGetEP.Size = new System.Drawing.Size(108, 20);
            this.textBoxGetEP.TabIndex = 127;
            this.textBoxGetEP.Text = "0";
            this.textBoxGetEP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBoxP
            // 
            this.groupBoxP.Controls.Add(this.buttonGetEP);
            this.groupBoxP.Controls.Add(this.textBoxGetEP);
            this.groupBoxP.Controls.Add(this.textBoxGetEPI);
            this.groupBoxP.Controls.Add(this.buttonGetEPI);
            this.groupBoxP.Controls.Add(this.textBoxGetEPE);
            this.groupBoxP.Controls.Add(this.buttonGetEPE);
            this.groupBoxP.Location = new System.Drawing.Point(3, 48);
            this.groupBoxP.Name = "groupBoxP";
            this.groupBoxP.Size = new System.Drawing.Size(352, 77);
            this.groupBoxP.TabIndex = 142;
            this.groupBoxP.TabStop = false;
            this.groupBoxP.Text = "Active Energy";
            // 
            // groupBoxQ
            // 
            this.groupBoxQ.Controls.Add(this.buttonGetEQ);
            this.groupBoxQ.Controls.Add(this.textBoxGetEQ);
            this.groupBoxQ.Controls.Add(this.textBoxGetEQI);
            this.groupBoxQ.Controls.Add(this.buttonGetEQI);
            this.groupBoxQ.Controls.Add(this.textBoxGetEQE);
            this.groupBoxQ.Controls.Add(this.buttonGetEQE);
            this.groupBoxQ.Location = new System.Drawing.Point(3, 131);
            this.groupBoxQ.Name = "groupBoxQ";
            this.groupBoxQ.Size = new System.Drawing.Size(352, 77);
            this.groupBoxQ.TabIndex = 143;
            this.groupBoxQ.TabStop = false;
            this.groupBoxQ.Text = "Reactive Energy";
            // 
            // buttonGetEQ
            // 
            this.buttonGetEQ.Location = new System.Drawing.Point(6, 19);
            this.buttonGetEQ.Name = "buttonGetEQ";
            this.buttonGetEQ.Size = new System.Drawing.Size(108, 23);
            this.buttonGetEQ.TabIndex = 128;
            this.buttonGetEQ.Text = "Net";
            this.buttonGetEQ.UseVisualStyleBackColor = true;
            this.buttonGetEQ.Click += new System.EventHandler(this.buttonGetEQ_Click);
            // 
            // textBoxGetEQ
            // 
            this.textBoxGetEQ.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetEQ.Location = new System.Drawing.Point(6, 50);
            this.textBoxGetEQ.Name = "textBoxGetEQ";
            this.textBoxGetEQ.ReadOnly = true;
            this.textBoxGetEQ.Size = new System.Drawing.Size(108, 20);
            this.textBoxGetEQ.TabIndex = 127;
            this.textBoxGetEQ.Text = "0";
            this.textBoxGetEQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxGetEQI
            // 
            this.textBoxGetEQI.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetEQI.Location = new System.Drawing.Point(120, 50);
            this.textBoxGetEQI.Name = "textBoxGetEQI";
            this.textBoxGetEQI.ReadOnly = true;
            this.textBoxGetEQI.Size = new System.Drawing.Size(108, 20);
            this.textBoxGetEQI.TabIndex = 129;
            this.textBoxGetEQI.Text = "0";
            this.textBoxGetEQI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetEQI
            // 
            this.buttonGetEQI.Location = new System.Drawing.Point(120, 19);
            this.buttonGetEQI.Name = "buttonGetEQI";
            this.buttonGetEQI.Size = new System.Drawing.Size(108, 23);
            this.buttonGetEQI.TabIndex = 130;
            this.buttonGetEQI.Text = "Positive";
            this.buttonGetEQI.UseVisualStyleBackColor = true;
            this.buttonGetEQI.Click += new System.EventHandler(this.buttonGetEQI_Click);
            // 
            // textBoxGetEQE
            // 
            this.textBoxGetEQE.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetEQE.Location = new System.Drawing.Point(234, 50);
            this.textBoxGetEQE.Name = "textBoxGetEQE";
            this.textBoxGetEQE.ReadOnly = true;
            this.textBoxGetEQE.Size = new System.Drawing.Size(108, 20);
            this.textBoxGetEQE.TabIndex = 131;
            this.textBoxGetEQE.Text = "0";
            this.textBoxGetEQE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetEQE
            // 
            this.buttonGetEQE.Location = new System.Drawing.Point(234, 19);
            this.buttonGetEQE.Name = "buttonGetEQE";
            this.buttonGetEQE.Size = new System.Drawing.Size(108, 23);
            this.buttonGetEQE.TabIndex = 132;
            this.buttonGetEQE.Text = "Negative";
            this.buttonGetEQE.UseVisualStyleBackColor = true;
            this.buttonGetEQE.Click += new System.EventHandler(this.buttonEQE_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(3, 214);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(352, 23);
            this.buttonClear.TabIndex = 160;
            this.buttonClear.Text = "Clear Accumulators";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // Widget_Energy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.groupBoxQ);
            this.Controls.Add(this.groupBoxP);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownPhase);
            this.Name = "Widget_Energy";
            this.Size = new System.Drawing.Size(363, 242);
            this.Load += new System.EventHandler(this.Widget_Energy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPhase)).EndInit();
            this.groupBoxP.ResumeLayout(false);
            this.groupBoxP.PerformLayout();
            this.groupBoxQ.ResumeLayout(false);
            this.groupBoxQ.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownPhase;
        private System.Windows.Forms.Button buttonGetEPE;
        protected System.Windows.Forms.TextBox textBoxGetEPE;
        private System.Windows.Forms.Button buttonGetEPI;
        protected System.Windows.Forms.TextBox textBoxGetEPI;
        private System.Windows.Forms.Button buttonGetEP;
        protected System.Windows.Forms.TextBox textBoxGetEP;
        private System.Windows.Forms.GroupBox groupBoxP;
        private System.Windows.Forms.GroupBox groupBoxQ;
        private System.Windows.Forms.Button buttonGetEQ;
        protected System.Windows.Forms.TextBox textBoxGetEQ;
        protected System.Windows.Forms.TextBox textBoxGetEQI;
        private System.Windows.Forms.Button buttonGetEQI;
        protected System.Windows.Forms.TextBox textBoxGetEQE;
        private System.Windows.Forms.Button buttonGetEQE;
        private System.Windows.Forms.Button buttonClear;
    }
}
