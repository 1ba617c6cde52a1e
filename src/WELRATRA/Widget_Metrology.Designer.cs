namespace WELRATRA
{
    partial class Widget_Metrology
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
            this.groupBoxPower = new System.Windows.Forms.GroupBox();
            this.buttonGetV = new System.Windows.Forms.Button();
            this.textBoxGetV = new System.Windows.Forms.TextBox();
            this.buttonGetI = new System.Windows.Forms.Button();
            this.textBoxGetI = new System.Windows.Forms.TextBox();
            this.buttonGetP = new System.Windows.Forms.Button();
            this.textBoxGetP = new System.Windows.Forms.TextBox();
            this.buttonGetQ = new System.Windows.Forms.Button();
            this.textBoxGetQ = new System.Windows.Forms.TextBox();
            this.buttonGetS = new System.Windows.Forms.Button();
            this.textBoxGetS = new System.Windows.Forms.TextBox();
            this.groupBoxFactors = new System.Windows.Forms.GroupBox();
            this.buttonGetPF = new System.Windows.Forms.Button();
            this.textBoxGetPF = new System.Windows.Forms.TextBox();
            this.buttonGetCF = new System.Windows.Forms.Button();
            this.textBoxGetCF = new System.Windows.Forms.TextBox();
            this.buttonGetPH = new System.Windows.Forms.Button();
            this.textBoxGetPH = new System.Windows.Forms.TextBox();
            this.buttonGetT = new System.Windows.Forms.Button();
            this.textBoxGetT = new System.Windows.Forms.TextBox();
            this.buttonGetLF = new System.Windows.Forms.Button();
            this.textBoxGetLF = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPhase)).BeginInit();
            this.groupBoxPower.SuspendLayout();
            this.groupBoxFactors.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(191, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 0;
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
            this.numericUpDownPhase.Size = new System.Drawing.Size(456, 20);
            this.numericUpDownPhase.TabIndex = 1;
            this.numericUpDownPhase.ValueChanged += new System.EventHandler(this.numericUpDownPhase_ValueChanged);
            // 
            // groupBoxPower
            // 
            this.groupBoxPower.Controls.Add(this.buttonGetV);
            this.groupBoxPower.Controls.Add(this.textBoxGetV);
            this.groupBoxPower.Controls.Add(this.buttonGetI);
            this.groupBoxPower.Controls.Add(this.textBoxGetI);
            this.groupBoxPower.Controls.Add(this.buttonGetP);
            this.groupBoxPower.Controls.Add(this.textBoxGetP);
            this.groupBoxPower.Controls.Add(this.buttonGetQ);
            this.groupBoxPower.Controls.Add(this.textBoxGetQ);
            this.groupBoxPower.Controls.Add(this.buttonGetS);
            this.groupBoxPower.Controls.Add(this.textBoxGetS);
            this.groupBoxPower.Location = new System.Drawing.Point(3, 48);
            this.groupBoxPower.Name = "groupBoxPower";
            this.groupBoxPower.Size = new System.Drawing.Size(456, 77);
            this.groupBoxPower.TabIndex = 2;
            this.groupBoxPower.TabStop = false;
            this.groupBoxPower.Text = "Power";
            // 
            // buttonGetV
            // 
            this.buttonGetV.Location = new System.Drawing.Point(6, 19);
            this.buttonGetV.Name = "buttonGetV";
            this.buttonGetV.Size = new System.Drawing.Size(84, 23);
            this.buttonGetV.TabIndex = 0;
            this.buttonGetV.Text = "Volts (V)";
            this.buttonGetV.UseVisualStyleBackColor = true;
            this.buttonGetV.Click += new System.EventHandler(this.buttonGetV_Click);
            // 
            // textBoxGetV
            // 
            this.textBoxGetV.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetV.Location = new System.Drawing.Point(6, 50);
            this.textBoxGetV.Name = "textBoxGetV";
            this.textBoxGetV.ReadOnly = true;
            this.textBoxGetV.Size = new System.Drawing.Size(84, 20);
            this.textBoxGetV.TabIndex = 1;
            this.textBoxGetV.Text = "0";
            this.textBoxGetV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetI
            // 
            this.buttonGetI.Location = new System.Drawing.Point(96, 19);
            this.buttonGetI.Name = "buttonGetI";
            this.buttonGetI.Size = new System.Drawing.Size(84, 23);
            this.buttonGetI.TabIndex = 2;
            this.buttonGetI.Text = "Amps (I)";
            this.buttonGetI.UseVisualStyleBackColor = true;
            this.buttonGetI.Click += new System.EventHandler(this.buttonGetI_Click);
            // 
            // textBoxGetI
            // 
            this.textBoxGetI.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetI.Location = new System.Drawing.Point(96, 50);
            this.textBoxGetI.Name = "textBoxGetI";
            this.textBoxGetI.ReadOnly = true;
            this.textBoxGetI.Size = new System.Drawing.Size(84, 20);
            this.textBoxGetI.TabIndex = 3;
            this.textBoxGetI.Text = "0";
            this.textBoxGetI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetP
            // 
            this.buttonGetP.Location = new System.Drawing.Point(186, 19);
            this.buttonGetP.Name = "buttonGetP";
            this.buttonGetP.Size = new System.Drawing.Size(84, 23);
            this.buttonGetP.TabIndex = 4;
            this.buttonGetP.Text = "Watts (P)";
            this.buttonGetP.UseVisualStyleBackColor = true;
            this.buttonGetP.Click += new System.EventHandler(this.buttonGetP_Click);
            // 
            // textBoxGetP
            // 
            this.textBoxGetP.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetP.Location = new System.Drawing.Point(186, 50);
            this.textBoxGetP.Name = "textBoxGetP";
            this.textBoxGetP.ReadOnly = true;
            this.textBoxGetP.Size = new System.Drawing.Size(84, 20);
            this.textBoxGetP.TabIndex = 5;
            this.textBoxGetP.Text = "0";
            this.textBoxGetP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetQ
            // 
            this.buttonGetQ.Location = new System.Drawing.Point(276, 19);
            this.buttonGetQ.Name = "buttonGetQ";
            this.buttonGetQ.Size = new System.Drawing.Size(84, 23);
            this.buttonGetQ.TabIndex = 6;
            this.buttonGetQ.Text = "VAR (Q)";
            this.buttonGetQ.UseVisualStyleBackColor = true;
            this.buttonGetQ.Click += new System.EventHandler(this.buttonGetQ_Click);
            // 
            // textBoxGetQ
            // 
            this.textBoxGetQ.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetQ.Location = new System.Drawing.Point(276, 50);
            this.textBoxGetQ.Name = "textBoxGetQ";
            this.textBoxGetQ.ReadOnly = true;
            this.textBoxGetQ.Size = new System.Drawing.Size(84, 20);
            this.textBoxGetQ.TabIndex = 7;
            this.textBoxGetQ.Text = "0";
            this.textBoxGetQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetS
            // 
            this.buttonGetS.Location = new System.Drawing.Point(366, 19);
            this.buttonGetS.Name = "buttonGetS";
            this.buttonGetS.Size = new System.Drawing.Size(84, 23);
            this.buttonGetS.TabIndex = 8;
            this.buttonGetS.Text = "VA (S)";
            this.buttonGetS.UseVisualStyleBackColor = true;
            this.buttonGetS.Click += new System.EventHandler(this.buttonGetS_Click);
            // 
            // textBoxGetS
            // 
            this.textBoxGetS.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetS.Location = new System.Drawing.Point(366, 50);
            this.textBoxGetS.Name = "textBoxGetS";
            this.textBoxGetS.ReadOnly = true;
            this.textBoxGetS.Size = new System.Drawing.Size(84, 20);
            this.textBoxGetS.TabIndex = 9;
            this.textBoxGetS.Text = "0";
            this.textBoxGetS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBoxFactors
            // 
            this.groupBoxFactors.Controls.Add(this.buttonGetPF);
            this.groupBoxFactors.Controls.Add(this.textBoxGetPF);
            this.groupBoxFactors.Controls.Add(this.buttonGetCF);
            this.groupBoxFactors.Controls.Add(this.textBoxGetCF);
            this.groupBoxFactors.Controls.Add(this.buttonGetPH);
            this.groupBoxFactors.Controls.Add(this.textBoxGetPH);
            this.groupBoxFactors.Controls.Add(this.buttonGetT);
            this.groupBoxFactors.Controls.Add(this.textBoxGetT);
            this.groupBoxFactors.Controls.Add(this.buttonGetLF);
            this.groupBoxFactors.Controls.Add(this.textBoxGetLF);
            this.groupBoxFactors.Location = new System.Drawing.Point(3, 131);
            this.groupBoxFactors.Name = "groupBoxFactors";
            this.groupBoxFactors.Size = new System.Drawing.Size(456, 77);
            this.groupBoxFactors.TabIndex = 3;
            this.groupBoxFactors.TabStop = false;
            this.groupBoxFactors.Text = "Factors, Angle and Device";
            // 
            // buttonGetPF
            // 
            this.buttonGetPF.Location = new System.Drawing.Point(6, 19);
            this.buttonGetPF.Name = "buttonGetPF";
            this.buttonGetPF.Size = new System.Drawing.Size(84, 23);
            this.buttonGetPF.TabIndex = 0;
            this.buttonGetPF.Text = "Power Factor";
            this.buttonGetPF.UseVisualStyleBackColor = true;
            this.buttonGetPF.Click += new System.EventHandler(this.buttonGetPF_Click);
            // 
            // textBoxGetPF
            // 
            this.textBoxGetPF.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetPF.Location = new System.Drawing.Point(6, 50);
            this.textBoxGetPF.Name = "textBoxGetPF";
            this.textBoxGetPF.ReadOnly = true;
            this.textBoxGetPF.Size = new System.Drawing.Size(84, 20);
            this.textBoxGetPF.TabIndex = 1;
            this.textBoxGetPF.Text = "0";
            this.textBoxGetPF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetCF
            // 
            this.buttonGetCF.Location = new System.Drawing.Point(96, 19);
            this.buttonGetCF.Name = "buttonGetCF";
            this.buttonGetCF.Size = new System.Drawing.Size(84, 23);
            this.buttonGetCF.TabIndex = 2;
            this.buttonGetCF.Text = "Crest Factor";
            this.buttonGetCF.UseVisualStyleBackColor = true;
            this.buttonGetCF.Click += new System.EventHandler(this.buttonGetCF_Click);
            // 
            // textBoxGetCF
            // 
            this.textBoxGetCF.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetCF.Location = new System.Drawing.Point(96, 50);
            this.textBoxGetCF.Name = "textBoxGetCF";
            this.textBoxGetCF.ReadOnly = true;
            this.textBoxGetCF.Size = new System.Drawing.Size(84, 20);
            this.textBoxGetCF.TabIndex = 3;
            this.textBoxGetCF.Text = "0";
            this.textBoxGetCF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetPH
            // 
            this.buttonGetPH.Location = new System.Drawing.Point(186, 19);
            this.buttonGetPH.Name = "buttonGetPH";
            this.buttonGetPH.Size = new System.Drawing.Size(84, 23);
            this.buttonGetPH.TabIndex = 4;
            this.buttonGetPH.Text = "Phase Angle";
            this.buttonGetPH.UseVisualStyleBackColor = true;
            this.buttonGetPH.Click += new System.EventHandler(this.buttonGetPH_Click);
            // 
            // textBoxGetPH
            // 
            this.textBoxGetPH.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetPH.Location = new System.Drawing.Point(186, 50);
            this.textBoxGetPH.Name = "textBoxGetPH";
            this.textBoxGetPH.ReadOnly = true;
            this.textBoxGetPH.Size = new System.Drawing.Size(84, 20);
            this.textBoxGetPH.TabIndex = 5;
            this.textBoxGetPH.Text = "0";
            this.textBoxGetPH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetT
            // 
            this.buttonGetT.Location = new System.Drawing.Point(276, 19);
            this.buttonGetT.Name = "buttonGetT";
            this.buttonGetT.Size = new System.Drawing.Size(84, 23);
            this.buttonGetT.TabIndex = 6;
            this.buttonGetT.Text = "Temperature";
            this.buttonGetT.UseVisualStyleBackColor = true;
            this.buttonGetT.Click += new System.EventHandler(this.buttonGetT_Click);
            // 
            // textBoxGetT
            // 
            this.textBoxGetT.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetT.Location = new System.Drawing.Point(276, 50);
            this.textBoxGetT.Name = "textBoxGetT";
            this.textBoxGetT.ReadOnly = true;
            this.textBoxGetT.Size = new System.Drawing.Size(84, 20);
            this.textBoxGetT.TabIndex = 7;
            this.textBoxGetT.Text = "0";
            this.textBoxGetT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetLF
            // 
            this.buttonGetLF.Location = new System.Drawing.Point(366, 19);
            this.buttonGetLF.Name = "buttonGetLF";
            this.buttonGetLF.Size = new System.Drawing.Size(84, 23);
            this.buttonGetLF.TabIndex = 8;
            this.buttonGetLF.Text = "Line Frequency";
            this.buttonGetLF.UseVisualStyleBackColor = true;
            this.buttonGetLF.Click += new System.EventHandler(this.buttonGetLF_Click);
            // 
            // textBoxGetLF
            // 
            this.textBoxGetLF.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetLF.Location = new System.Drawing.Point(366, 50);
            this.textBoxGetLF.Name = "textBoxGetLF";
            this.textBoxGetLF.ReadOnly = true;
            this.textBoxGetLF.Size = new System.Drawing.Size(84, 20);
            this.textBoxGetLF.TabIndex = 9;
            this.textBoxGetLF.Text = "0";
            this.textBoxGetLF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Widget_Metrology
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownPhase);
            this.Controls.Add(this.groupBoxPower);
            this.Controls.Add(this.groupBoxFactors);
            this.Name = "Widget_Metrology";
            this.Size = new System.Drawing.Size(544, 306);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPhase)).EndInit();
            this.groupBoxPower.ResumeLayout(false);
            this.groupBoxPower.PerformLayout();
            this.groupBoxFactors.ResumeLayout(false);
            this.groupBoxFactors.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownPhase;
        private System.Windows.Forms.GroupBox groupBoxPower;
        private System.Windows.Forms.Button buttonGetV;
        protected System.Windows.Forms.TextBox textBoxGetV;
        private System.Windows.Forms.Button buttonGetI;
        protected System.Windows.Forms.TextBox textBoxGetI;
        private System.Windows.Forms.Button buttonGetP;
        protected System.Windows.Forms.TextBox textBoxGetP;
        private System.Windows.Forms.Button buttonGetQ;
        protected System.Windows.Forms.TextBox textBoxGetQ;
        private System.Windows.Forms.Button buttonGetS;
        protected System.Windows.Forms.TextBox textBoxGetS;
        private System.Windows.Forms.GroupBox groupBoxFactors;
        private System.Windows.Forms.Button buttonGetPF;
        protected System.Windows.Forms.TextBox textBoxGetPF;
        private System.Windows.Forms.Button buttonGetCF;
        protected System.Windows.Forms.TextBox textBoxGetCF;
        private System.Windows.Forms.Button buttonGetPH;
        protected System.Windows.Forms.TextBox textBoxGetPH;
        private System.Windows.Forms.Button buttonGetT;
        protected System.Windows.Forms.TextBox textBoxGetT;
        private System.Windows.Forms.Button buttonGetLF;
        protected System.Windows.Forms.TextBox textBoxGetLF;
    }
}
