namespace WELRATRA
{
    partial class Widget_MinMax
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
            this.groupBoxMin = new System.Windows.Forms.GroupBox();
            this.buttonGetMinV = new System.Windows.Forms.Button();
            this.textBoxGetMinV = new System.Windows.Forms.TextBox();
            this.buttonGetMinI = new System.Windows.Forms.Button();
            this.textBoxGetMinI = new System.Windows.Forms.TextBox();
            this.buttonGetMinP = new System.Windows.Forms.Button();
            this.textBoxGetMinP = new System.Windows.Forms.TextBox();
            this.buttonGetMinQ = new System.Windows.Forms.Button();
            this.textBoxGetMinQ = new System.Windows.Forms.TextBox();
            this.buttonGetMinS = new System.Windows.Forms.Button();
            this.textBoxGetMinS = new System.Windows.Forms.TextBox();
            this.groupBoxMax = new System.Windows.Forms.GroupBox();
            this.buttonGetMaxV = new System.Windows.Forms.Button();
            this.textBoxGetMaxV = new System.Windows.Forms.TextBox();
            this.buttonGetMaxI = new System.Windows.Forms.Button();
            this.textBoxGetMaxI = new System.Windows.Forms.TextBox();
            this.buttonGetMaxP = new System.Windows.Forms.Button();
            this.textBoxGetMaxP = new System.Windows.Forms.TextBox();
            this.buttonGetMaxQ = new System.Windows.Forms.Button();
            this.textBoxGetMaxQ = new System.Windows.Forms.TextBox();
            this.buttonGetMaxS = new System.Windows.Forms.Button();
            this.textBoxGetMaxS = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPhase)).BeginInit();
            this.groupBoxMin.SuspendLayout();
            this.groupBoxMax.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(116, 6);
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
            this.numericUpDownPhase.Size = new System.Drawing.Size(305, 20);
            this.numericUpDownPhase.TabIndex = 1;
            this.numericUpDownPhase.ValueChanged += new System.EventHandler(this.numericUpDownPhase_ValueChanged);
            // 
            // groupBoxMin
            // 
            this.groupBoxMin.Controls.Add(this.buttonGetMinV);
            this.groupBoxMin.Controls.Add(this.textBoxGetMinV);
            this.groupBoxMin.Controls.Add(this.buttonGetMinI);
            this.groupBoxMin.Controls.Add(this.textBoxGetMinI);
            this.groupBoxMin.Controls.Add(this.buttonGetMinP);
            this.groupBoxMin.Controls.Add(this.textBoxGetMinP);
            this.groupBoxMin.Controls.Add(this.buttonGetMinQ);
            this.groupBoxMin.Controls.Add(this.textBoxGetMinQ);
            this.groupBoxMin.Controls.Add(this.buttonGetMinS);
            this.groupBoxMin.Controls.Add(this.textBoxGetMinS);
            this.groupBoxMin.Location = new System.Drawing.Point(3, 48);
            this.groupBoxMin.Name = "groupBoxMin";
            this.groupBoxMin.Size = new System.Drawing.Size(150, 165);
            this.groupBoxMin.TabIndex = 2;
            this.groupBoxMin.TabStop = false;
            this.groupBoxMin.Text = "Minimum";
            // 
            // buttonGetMinV
            // 
            this.buttonGetMinV.Location = new System.Drawing.Point(6, 19);
            this.buttonGetMinV.Name = "buttonGetMinV";
            this.buttonGetMinV.Size = new System.Drawing.Size(62, 23);
            this.buttonGetMinV.TabIndex = 0;
            this.buttonGetMinV.Text = "Volts (V)";
            this.buttonGetMinV.UseVisualStyleBackColor = true;
            this.buttonGetMinV.Click += new System.EventHandler(this.buttonGetMinV_Click);
            // 
            // textBoxGetMinV
            // 
            this.textBoxGetMinV.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetMinV.Location = new System.Drawing.Point(72, 21);
            this.textBoxGetMinV.Name = "textBoxGetMinV";
            this.textBoxGetMinV.ReadOnly = true;
            this.textBoxGetMinV.Size = new System.Drawing.Size(74, 20);
            this.textBoxGetMinV.TabIndex = 1;
            this.textBoxGetMinV.Text = "0";
            this.textBoxGetMinV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetMinI
            // 
            this.buttonGetMinI.Location = new System.Drawing.Point(6, 48);
            this.buttonGetMinI.Name = "buttonGetMinI";
            this.buttonGetMinI.Size = new System.Drawing.Size(62, 23);
            this.buttonGetMinI.TabIndex = 2;
            this.buttonGetMinI.Text = "Amps (I)";
            this.buttonGetMinI.UseVisualStyleBackColor = true;
            this.buttonGetMinI.Click += new System.EventHandler(this.buttonGetMinI_Click);
            // 
            // textBoxGetMinI
            // 
            this.textBoxGetMinI.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetMinI.Location = new System.Drawing.Point(72, 50);
            this.textBoxGetMinI.Name = "textBoxGetMinI";
            this.textBoxGetMinI.ReadOnly = true;
            this.textBoxGetMinI.Size = new System.Drawing.Size(74, 20);
            this.textBoxGetMinI.TabIndex = 3;
            this.textBoxGetMinI.Text = "0";
            this.textBoxGetMinI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetMinP
            // 
            this.buttonGetMinP.Location = new System.Drawing.Point(6, 77);
            this.buttonGetMinP.Name = "buttonGetMinP";
            this.buttonGetMinP.Size = new System.Drawing.Size(62, 23);
            this.buttonGetMinP.TabIndex = 4;
            this.buttonGetMinP.Text = "Watts (P)";
            this.buttonGetMinP.UseVisualStyleBackColor = true;
            this.buttonGetMinP.Click += new System.EventHandler(this.buttonGetMinP_Click);
            // 
            // textBoxGetMinP
            // 
            this.textBoxGetMinP.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetMinP.Location = new System.Drawing.Point(72, 79);
            this.textBoxGetMinP.Name = "textBoxGetMinP";
            this.textBoxGetMinP.ReadOnly = true;
            this.textBoxGetMinP.Size = new System.Drawing.Size(74, 20);
            this.textBoxGetMinP.TabIndex = 5;
            this.textBoxGetMinP.Text = "0";
            this.textBoxGetMinP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetMinQ
            // 
            this.buttonGetMinQ.Location = new System.Drawing.Point(6, 106);
            this.buttonGetMinQ.Name = "buttonGetMinQ";
            this.buttonGetMinQ.Size = new System.Drawing.Size(62, 23);
            this.buttonGetMinQ.TabIndex = 6;
            this.buttonGetMinQ.Text = "VAR (Q)";
            this.buttonGetMinQ.UseVisualStyleBackColor = true;
            this.buttonGetMinQ.Click += new System.EventHandler(this.buttonGetMinQ_Click);
            // 
            // textBoxGetMinQ
            // 
            this.textBoxGetMinQ.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetMinQ.Location = new System.Drawing.Point(72, 108);
            this.textBoxGetMinQ.Name = "textBoxGetMinQ";
            this.textBoxGetMinQ.ReadOnly = true;
            this.textBoxGetMinQ.Size = new System.Drawing.Size(74, 20);
            this.textBoxGetMinQ.TabIndex = 7;
            this.textBoxGetMinQ.Text = "0";
            this.textBoxGetMinQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetMinS
            // 
            this.buttonGetMinS.Location = new System.Drawing.Point(6, 135);
            this.buttonGetMinS.Name = "buttonGetMinS";
            this.buttonGetMinS.Size = new System.Drawing.Size(62, 23);
            this.buttonGetMinS.TabIndex = 8;
            this.buttonGetMinS.Text = "VA (S)";
            this.buttonGetMinS.UseVisualStyleBackColor = true;
            this.buttonGetMinS.Click += new System.EventHandler(this.buttonGetMinS_Click);
            // 
            // textBoxGetMinS
            // 
            this.textBoxGetMinS.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetMinS.Location = new System.Drawing.Point(72, 137);
            this.textBoxGetMinS.Name = "textBoxGetMinS";
            this.textBoxGetMinS.ReadOnly = true;
            this.textBoxGetMinS.Size = new System.Drawing.Size(74, 20);
            this.textBoxGetMinS.TabIndex = 9;
            this.textBoxGetMinS.Text = "0";
            this.textBoxGetMinS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBoxMax
            // 
            this.groupBoxMax.Controls.Add(this.buttonGetMaxV);
            this.groupBoxMax.Controls.Add(this.textBoxGetMaxV);
            this.groupBoxMax.Controls.Add(this.buttonGetMaxI);
            this.groupBoxMax.Controls.Add(this.textBoxGetMaxI);
            this.groupBoxMax.Controls.Add(this.buttonGetMaxP);
            this.groupBoxMax.Controls.Add(this.textBoxGetMaxP);
            this.groupBoxMax.Controls.Add(this.buttonGetMaxQ);
            this.groupBoxMax.Controls.Add(this.textBoxGetMaxQ);
            this.groupBoxMax.Controls.Add(this.buttonGetMaxS);
            this.groupBoxMax.Controls.Add(this.textBoxGetMaxS);
            this.groupBoxMax.Location = new System.Drawing.Point(158, 48);
            this.groupBoxMax.Name = "groupBoxMax";
            this.groupBoxMax.Size = new System.Drawing.Size(150, 165);
            this.groupBoxMax.TabIndex = 3;
            this.groupBoxMax.TabStop = false;
            this.groupBoxMax.Text = "Maximum";
            // 
            // buttonGetMaxV
            // 
            this.buttonGetMaxV.Location = new System.Drawing.Point(6, 19);
            this.buttonGetMaxV.Name = "buttonGetMaxV";
            this.buttonGetMaxV.Size = new System.Drawing.Size(62, 23);
            this.buttonGetMaxV.TabIndex = 0;
            this.buttonGetMaxV.Text = "Volts (V)";
            this.buttonGetMaxV.UseVisualStyleBackColor = true;
            this.buttonGetMaxV.Click += new System.EventHandler(this.buttonGetMaxV_Click);
            // 
            // textBoxGetMaxV
            // 
            this.textBoxGetMaxV.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetMaxV.Location = new System.Drawing.Point(72, 21);
            this.textBoxGetMaxV.Name = "textBoxGetMaxV";
            this.textBoxGetMaxV.ReadOnly = true;
            this.textBoxGetMaxV.Size = new System.Drawing.Size(74, 20);
            this.textBoxGetMaxV.TabIndex = 1;
            this.textBoxGetMaxV.Text = "0";
            this.textBoxGetMaxV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetMaxI
            // 
            this.buttonGetMaxI.Location = new System.Drawing.Point(6, 48);
            this.buttonGetMaxI.Name = "buttonGetMaxI";
            this.buttonGetMaxI.Size = new System.Drawing.Size(62, 23);
            this.buttonGetMaxI.TabIndex = 2;
            this.buttonGetMaxI.Text = "Amps (I)";
            this.buttonGetMaxI.UseVisualStyleBackColor = true;
            this.buttonGetMaxI.Click += new System.EventHandler(this.buttonGetMaxI_Click);
            // 
            // textBoxGetMaxI
            // 
            this.textBoxGetMaxI.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetMaxI.Location = new System.Drawing.Point(72, 50);
            this.textBoxGetMaxI.Name = "textBoxGetMaxI";
            this.textBoxGetMaxI.ReadOnly = true;
            this.textBoxGetMaxI.Size = new System.Drawing.Size(74, 20);
            this.textBoxGetMaxI.TabIndex = 3;
            this.textBoxGetMaxI.Text = "0";
            this.textBoxGetMaxI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetMaxP
            // 
            this.buttonGetMaxP.Location = new System.Drawing.Point(6, 77);
            this.buttonGetMaxP.Name = "buttonGetMaxP";
            this.buttonGetMaxP.Size = new System.Drawing.Size(62, 23);
            this.buttonGetMaxP.TabIndex = 4;
            this.buttonGetMaxP.Text = "Watts (P)";
            this.buttonGetMaxP.UseVisualStyleBackColor = true;
            this.buttonGetMaxP.Click += new System.EventHandler(this.buttonGetMaxP_Click);
            // 
            // textBoxGetMaxP
            // 
            this.textBoxGetMaxP.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetMaxP.Location = new System.Drawing.Point(72, 79);
            this.textBoxGetMaxP.Name = "textBoxGetMaxP";
            this.textBoxGetMaxP.ReadOnly = true;
            this.textBoxGetMaxP.Size = new System.Drawing.Size(74, 20);
            this.textBoxGetMaxP.TabIndex = 5;
            this.textBoxGetMaxP.Text = "0";
            this.textBoxGetMaxP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetMaxQ
            // 
            this.buttonGetMaxQ.Location = new System.Drawing.Point(6, 106);
            this.buttonGetMaxQ.Name = "buttonGetMaxQ";
            this.buttonGetMaxQ.Size = new System.Drawing.Size(62, 23);
            this.buttonGetMaxQ.TabIndex = 6;
            this.buttonGetMaxQ.Text = "VAR (Q)";
            this.buttonGetMaxQ.UseVisualStyleBackColor = true;
            this.buttonGetMaxQ.Click += new System.EventHandler(this.buttonGetMaxQ_Click);
            // 
            // textBoxGetMaxQ
            // 
            this.textBoxGetMaxQ.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetMaxQ.Location = new System.Drawing.Point(72, 108);
            this.textBoxGetMaxQ.Name = "textBoxGetMaxQ";
            this.textBoxGetMaxQ.ReadOnly = true;
            this.textBoxGetMaxQ.Size = new System.Drawing.Size(74, 20);
            this.textBoxGetMaxQ.TabIndex = 7;
            this.textBoxGetMaxQ.Text = "0";
            this.textBoxGetMaxQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetMaxS
            // 
            this.buttonGetMaxS.Location = new System.Drawing.Point(6, 135);
            this.buttonGetMaxS.Name = "buttonGetMaxS";
            this.buttonGetMaxS.Size = new System.Drawing.Size(62, 23);
            this.buttonGetMaxS.TabIndex = 8;
            this.buttonGetMaxS.Text = "VA (S)";
            this.buttonGetMaxS.UseVisualStyleBackColor = true;
            this.buttonGetMaxS.Click += new System.EventHandler(this.buttonGetMaxS_Click);
            // 
            // textBoxGetMaxS
            // 
            this.textBoxGetMaxS.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGetMaxS.Location = new System.Drawing.Point(72, 137);
            this.textBoxGetMaxS.Name = "textBoxGetMaxS";
            this.textBoxGetMaxS.ReadOnly = true;
            this.textBoxGetMaxS.Size = new System.Drawing.Size(74, 20);
            this.textBoxGetMaxS.TabIndex = 9;
            this.textBoxGetMaxS.Text = "0";
            this.textBoxGetMaxS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Widget_MinMax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownPhase);
            this.Controls.Add(this.groupBoxMin);
            this.Controls.Add(this.groupBoxMax);
            this.Name = "Widget_MinMax";
            this.Size = new System.Drawing.Size(364, 309);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPhase)).EndInit();
            this.groupBoxMin.ResumeLayout(false);
            this.groupBoxMin.PerformLayout();
            this.groupBoxMax.ResumeLayout(false);
            this.groupBoxMax.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownPhase;
        private System.Windows.Forms.GroupBox groupBoxMin;
        private System.Windows.Forms.Button buttonGetMinV;
        protected System.Windows.Forms.TextBox textBoxGetMinV;
        private System.Windows.Forms.Button buttonGetMinI;
        protected System.Windows.Forms.TextBox textBoxGetMinI;
        private System.Windows.Forms.Button buttonGetMinP;
        protected System.Windows.Forms.TextBox textBoxGetMinP;
        private System.Windows.Forms.Button buttonGetMinQ;
        protected System.Windows.Forms.TextBox textBoxGetMinQ;
        private System.Windows.Forms.Button buttonGetMinS;
        protected System.Windows.Forms.TextBox textBoxGetMinS;
        private System.Windows.Forms.GroupBox groupBoxMax;
        private System.Windows.Forms.Button buttonGetMaxV;
        protected System.Windows.Forms.TextBox textBoxGetMaxV;
        private System.Windows.Forms.Button buttonGetMaxI;
        protected System.Windows.Forms.TextBox textBoxGetMaxI;
        private System.Windows.Forms.Button buttonGetMaxP;
        protected System.Windows.Forms.TextBox textBoxGetMaxP;
        private System.Windows.Forms.Button buttonGetMaxQ;
        protected System.Windows.Forms.TextBox textBoxGetMaxQ;
        private System.Windows.Forms.Button buttonGetMaxS;
        protected System.Windows.Forms.TextBox textBoxGetMaxS;
    }
}
