namespace WELRATRA
{
    partial class Widget_GetSetRegister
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
            this.labelAddress = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.groupBoxRegister8 = new System.Windows.Forms.GroupBox();
            this.textBoxRegister8 = new System.Windows.Forms.TextBox();
            this.buttonGetRegister8 = new System.Windows.Forms.Button();
            this.buttonSetRegister8 = new System.Windows.Forms.Button();
            this.groupBoxRegister16 = new System.Windows.Forms.GroupBox();
            this.textBoxRegister16 = new System.Windows.Forms.TextBox();
            this.buttonGetRegister16 = new System.Windows.Forms.Button();
            this.buttonSetRegister16 = new System.Windows.Forms.Button();
            this.groupBoxRegister24 = new System.Windows.Forms.GroupBox();
            this.textBoxRegister24 = new System.Windows.Forms.TextBox();
            this.buttonGetRegister24 = new System.Windows.Forms.Button();
            this.buttonSetRegister24 = new System.Windows.Forms.Button();
            this.groupBoxRegister32 = new System.Windows.Forms.GroupBox();
            this.textBoxRegister32 = new System.Windows.Forms.TextBox();
            this.buttonGetRegister32 = new System.Windows.Forms.Button();
            this.buttonSetRegister32 = new System.Windows.Forms.Button();
            this.groupBoxRegister64 = new System.Windows.Forms.GroupBox();
            this.textBoxRegister64 = new System.Windows.Forms.TextBox();
            this.buttonGetRegister64 = new System.Windows.Forms.Button();
            this.buttonSetRegister64 = new System.Windows.Forms.Button();
            this.groupBoxRegisterD = new System.Windows.Forms.GroupBox();
            this.textBoxRegisterD = new System.Windows.Forms.TextBox();
            this.buttonGetRegisterD = new System.Windows.Forms.Button();
            this.buttonSetRegisterD = new System.Windows.Forms.Button();
            this.labelResponse = new System.Windows.Forms.Label();
            this.textBoxResponse = new System.Windows.Forms.TextBox();
            this.groupBoxRegister8.SuspendLayout();
            this.groupBoxRegister16.SuspendLayout();
            this.groupBoxRegister24.SuspendLayout();
            this.groupBoxRegister32.SuspendLayout();
            this.groupBoxRegister64.SuspendLayout();
            this.groupBoxRegisterD.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(3, 6);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(116, 13);
            this.labelAddress.TabIndex = 0;
            this.labelAddress.Text = "Register Address (hex)";
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAddress.Location = new System.Drawing.Point(3, 22);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(136, 20);
            this.textBoxAddress.TabIndex = 1;
            this.textBoxAddress.Text = "0500";
            this.textBoxAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBoxRegister8
            // 
            this.groupBoxRegister8.Controls.Add(this.textBoxRegister8);
            this.groupBoxRegister8.Controls.Add(this.buttonGetRegister8);
            this.groupBoxRegister8.Controls.Add(this.buttonSetRegister8);
            this.groupBoxRegister8.Location = new System.Drawing.Point(3, 48);
            this.groupBoxRegister8.Name = "groupBoxRegister8";
            this.groupBoxRegister8.Size = new System.Drawing.Size(136, 106);
            this.groupBoxRegister8.TabIndex = 2;
            this.groupBoxRegister8.TabStop = false;
            this.groupBoxRegister8.Text = "8 Bit";
            // 
            // textBoxRegister8
            // 
            this.textBoxRegister8.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRegister8.Location = new System.Drawing.Point(6, 19);
            this.textBoxRegister8.Name = "textBoxRegister8";
            this.textBoxRegister8.Size = new System.Drawing.Size(124, 20);
            this.textBoxRegister8.TabIndex = 0;
            this.textBoxRegister8.Text = "0";
            this.textBoxRegister8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetRegister8
            // 
            this.buttonGetRegister8.Location = new System.Drawing.Point(6, 45);
            this.buttonGetRegister8.Name = "buttonGetRegister8";
            this.buttonGetRegister8.Size = new System.Drawing.Size(124, 23);
            this.buttonGetRegister8.TabIndex = 1;
            this.buttonGetRegister8.Text = "Get 8";
            this.buttonGetRegister8.UseVisualStyleBackColor = true;
            this.buttonGetRegister8.Click += new System.EventHandler(this.buttonGetRegister8_Click);
            // 
            // buttonSetRegister8
            // 
            this.buttonSetRegister8.Location = new System.Drawing.Point(6, 74);
            this.buttonSetRegister8.Name = "buttonSetRegister8";
            this.buttonSetRegister8.Size = new System.Drawing.Size(124, 23);
            this.buttonSetRegister8.TabIndex = 2;
            this.buttonSetRegister8.Text = "Set 8";
            this.buttonSetRegister8.UseVisualStyleBackColor = true;
            this.buttonSetRegister8.Click += new System.EventHandler(this.buttonSetRegister8_Click);
            // 
            // groupBoxRegister16
            // 
            this.groupBoxRegister16.Controls.Add(this.textBoxRegister16);
            this.groupBoxRegister16.Controls.Add(this.buttonGetRegister16);
            this.groupBoxRegister16.Controls.Add(this.buttonSetRegister16);
            this.groupBoxRegister16.Location = new System.Drawing.Point(144, 48);
            this.groupBoxRegister16.Name = "groupBoxRegister16";
            this.groupBoxRegister16.Size = new System.Drawing.Size(136, 106);
            this.groupBoxRegister16.TabIndex = 3;
            this.groupBoxRegister16.TabStop = false;
            this.groupBoxRegister16.Text = "16 Bit";
            // 
            // textBoxRegister16
            // 
            this.textBoxRegister16.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRegister16.Location = new System.Drawing.Point(6, 19);
            this.textBoxRegister16.Name = "textBoxRegister16";
            this.textBoxRegister16.Size = new System.Drawing.Size(124, 20);
            this.textBoxRegister16.TabIndex = 0;
            this.textBoxRegister16.Text = "0";
            this.textBoxRegister16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetRegister16
            // 
            this.buttonGetRegister16.Location = new System.Drawing.Point(6, 45);
            this.buttonGetRegister16.Name = "buttonGetRegister16";
            this.buttonGetRegister16.Size = new System.Drawing.Size(124, 23);
            this.buttonGetRegister16.TabIndex = 1;
            this.buttonGetRegister16.Text = "Get 16";
            this.buttonGetRegister16.UseVisualStyleBackColor = true;
            this.buttonGetRegister16.Click += new System.EventHandler(this.buttonGetRegister16_Click);
            // 
            // buttonSetRegister16
            // 
            this.buttonSetRegister16.Location = new System.Drawing.Point(6, 74);
            this.buttonSetRegister16.Name = "buttonSetRegister16";
            this.buttonSetRegister16.Size = new System.Drawing.Size(124, 23);
            this.buttonSetRegister16.TabIndex = 2;
            this.buttonSetRegister16.Text = "Set 16";
            this.buttonSetRegister16.UseVisualStyleBackColor = true;
            this.buttonSetRegister16.Click += new System.EventHandler(this.buttonSetRegister16_Click);
            // 
            // groupBoxRegister24
            // 
            this.groupBoxRegister24.Controls.Add(this.textBoxRegister24);
            this.groupBoxRegister24.Controls.Add(this.buttonGetRegister24);
            this.groupBoxRegister24.Controls.Add(this.buttonSetRegister24);
            this.groupBoxRegister24.Location = new System.Drawing.Point(285, 48);
            this.groupBoxRegister24.Name = "groupBoxRegister24";
            this.groupBoxRegister24.Size = new System.Drawing.Size(136, 106);
            this.groupBoxRegister24.TabIndex = 4;
            this.groupBoxRegister24.TabStop = false;
            this.groupBoxRegister24.Text = "24 Bit";
            // 
            // textBoxRegister24
            // 
            this.textBoxRegister24.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRegister24.Location = new System.Drawing.Point(6, 19);
            this.textBoxRegister24.Name = "textBoxRegister24";
            this.textBoxRegister24.Size = new System.Drawing.Size(124, 20);
            this.textBoxRegister24.TabIndex = 0;
            this.textBoxRegister24.Text = "0";
            this.textBoxRegister24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetRegister24
            // 
            this.buttonGetRegister24.Location = new System.Drawing.Point(6, 45);
            this.buttonGetRegister24.Name = "buttonGetRegister24";
            this.buttonGetRegister24.Size = new System.Drawing.Size(124, 23);
            this.buttonGetRegister24.TabIndex = 1;
            this.buttonGetRegister24.Text = "Get 24";
            this.buttonGetRegister24.UseVisualStyleBackColor = true;
            this.buttonGetRegister24.Click += new System.EventHandler(this.buttonGetRegister24_Click);
            // 
            // buttonSetRegister24
            // 
            this.buttonSetRegister24.Location = new System.Drawing.Point(6, 74);
            this.buttonSetRegister24.Name = "buttonSetRegister24";
            this.buttonSetRegister24.Size = new System.Drawing.Size(124, 23);
            this.buttonSetRegister24.TabIndex = 2;
            this.buttonSetRegister24.Text = "Set 24";
            this.buttonSetRegister24.UseVisualStyleBackColor = true;
            this.buttonSetRegister24.Click += new System.EventHandler(this.buttonSetRegister24_Click);
            // 
            // groupBoxRegister32
            // 
            this.groupBoxRegister32.Controls.Add(this.textBoxRegister32);
            this.groupBoxRegister32.Controls.Add(this.buttonGetRegister32);
            this.groupBoxRegister32.Controls.Add(this.buttonSetRegister32);
            this.groupBoxRegister32.Location = new System.Drawing.Point(426, 48);
            this.groupBoxRegister32.Name = "groupBoxRegister32";
            this.groupBoxRegister32.Size = new System.Drawing.Size(136, 106);
            this.groupBoxRegister32.TabIndex = 5;
            this.groupBoxRegister32.TabStop = false;
            this.groupBoxRegister32.Text = "32 Bit";
            // 
            // textBoxRegister32
            // 
            this.textBoxRegister32.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRegister32.Location = new System.Drawing.Point(6, 19);
            this.textBoxRegister32.Name = "textBoxRegister32";
            this.textBoxRegister32.Size = new System.Drawing.Size(124, 20);
            this.textBoxRegister32.TabIndex = 0;
            this.textBoxRegister32.Text = "0";
            this.textBoxRegister32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetRegister32
            // 
            this.buttonGetRegister32.Location = new System.Drawing.Point(6, 45);
            this.buttonGetRegister32.Name = "buttonGetRegister32";
            this.buttonGetRegister32.Size = new System.Drawing.Size(124, 23);
            this.buttonGetRegister32.TabIndex = 1;
            this.buttonGetRegister32.Text = "Get 32";
            this.buttonGetRegister32.UseVisualStyleBackColor = true;
            this.buttonGetRegister32.Click += new System.EventHandler(this.buttonGetRegister32_Click);
            // 
            // buttonSetRegister32
            // 
            this.buttonSetRegister32.Location = new System.Drawing.Point(6, 74);
            this.buttonSetRegister32.Name = "buttonSetRegister32";
            this.buttonSetRegister32.Size = new System.Drawing.Size(124, 23);
            this.buttonSetRegister32.TabIndex = 2;
            this.buttonSetRegister32.Text = "Set 32";
            this.buttonSetRegister32.UseVisualStyleBackColor = true;
            this.buttonSetRegister32.Click += new System.EventHandler(this.buttonSetRegister32_Click);
            // 
            // groupBoxRegister64
            // 
            this.groupBoxRegister64.Controls.Add(this.textBoxRegister64);
            this.groupBoxRegister64.Controls.Add(this.buttonGetRegister64);
            this.groupBoxRegister64.Controls.Add(this.buttonSetRegister64);
            this.groupBoxRegister64.Location = new System.Drawing.Point(567, 48);
            this.groupBoxRegister64.Name = "groupBoxRegister64";
            this.groupBoxRegister64.Size = new System.Drawing.Size(136, 106);
            this.groupBoxRegister64.TabIndex = 6;
            this.groupBoxRegister64.TabStop = false;
            this.groupBoxRegister64.Text = "64 Bit";
            // 
            // textBoxRegister64
            // 
            this.textBoxRegister64.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRegister64.Location = new System.Drawing.Point(6, 19);
            this.textBoxRegister64.Name = "textBoxRegister64";
            this.textBoxRegister64.Size = new System.Drawing.Size(124, 20);
            this.textBoxRegister64.TabIndex = 0;
            this.textBoxRegister64.Text = "0";
            this.textBoxRegister64.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetRegister64
            // 
            this.buttonGetRegister64.Location = new System.Drawing.Point(6, 45);
            this.buttonGetRegister64.Name = "buttonGetRegister64";
            this.buttonGetRegister64.Size = new System.Drawing.Size(124, 23);
            this.buttonGetRegister64.TabIndex = 1;
            this.buttonGetRegister64.Text = "Get 64";
            this.buttonGetRegister64.UseVisualStyleBackColor = true;
            this.buttonGetRegister64.Click += new System.EventHandler(this.buttonGetRegister64_Click);
            // 
            // buttonSetRegister64
            // 
            this.buttonSetRegister64.Location = new System.Drawing.Point(6, 74);
            this.buttonSetRegister64.Name = "buttonSetRegister64";
            this.buttonSetRegister64.Size = new System.Drawing.Size(124, 23);
            this.buttonSetRegister64.TabIndex = 2;
            this.buttonSetRegister64.Text = "Set 64";
            this.buttonSetRegister64.UseVisualStyleBackColor = true;
            this.buttonSetRegister64.Click += new System.EventHandler(this.buttonSetRegister64_Click);
            // 
            // groupBoxRegisterD
            // 
            this.groupBoxRegisterD.Controls.Add(this.textBoxRegisterD);
            this.groupBoxRegisterD.Controls.Add(this.buttonGetRegisterD);
            this.groupBoxRegisterD.Controls.Add(this.buttonSetRegisterD);
            this.groupBoxRegisterD.Location = new System.Drawing.Point(708, 48);
            this.groupBoxRegisterD.Name = "groupBoxRegisterD";
            this.groupBoxRegisterD.Size = new System.Drawing.Size(136, 106);
            this.groupBoxRegisterD.TabIndex = 7;
            this.groupBoxRegisterD.TabStop = false;
            this.groupBoxRegisterD.Text = "Double";
            // 
            // textBoxRegisterD
            // 
            this.textBoxRegisterD.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRegisterD.Location = new System.Drawing.Point(6, 19);
            this.textBoxRegisterD.Name = "textBoxRegisterD";
            this.textBoxRegisterD.Size = new System.Drawing.Size(124, 20);
            this.textBoxRegisterD.TabIndex = 0;
            this.textBoxRegisterD.Text = "0";
            this.textBoxRegisterD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGetRegisterD
            // 
            this.buttonGetRegisterD.Location = new System.Drawing.Point(6, 45);
            this.buttonGetRegisterD.Name = "buttonGetRegisterD";
            this.buttonGetRegisterD.Size = new System.Drawing.Size(124, 23);
            this.buttonGetRegisterD.TabIndex = 1;
            this.buttonGetRegisterD.Text = "Get D";
            this.buttonGetRegisterD.UseVisualStyleBackColor = true;
            this.buttonGetRegisterD.Click += new System.EventHandler(this.buttonGetRegisterD_Click);
            // 
            // buttonSetRegisterD
            // 
            this.buttonSetRegisterD.Location = new System.Drawing.Point(6, 74);
            this.buttonSetRegisterD.Name = "buttonSetRegisterD";
            this.buttonSetRegisterD.Size = new System.Drawing.Size(124, 23);
            this.buttonSetRegisterD.TabIndex = 2;
            this.buttonSetRegisterD.Text = "Set D";
            this.buttonSetRegisterD.UseVisualStyleBackColor = true;
            this.buttonSetRegisterD.Click += new System.EventHandler(this.buttonSetRegisterD_Click);
            // 
            // labelResponse
            // 
            this.labelResponse.AutoSize = true;
            this.labelResponse.Location = new System.Drawing.Point(3, 160);
            this.labelResponse.Name = "labelResponse";
            this.labelResponse.Size = new System.Drawing.Size(55, 13);
            this.labelResponse.TabIndex = 8;
            this.labelResponse.Text = "Response";
            // 
            // textBoxResponse
            // 
            this.textBoxResponse.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxResponse.Location = new System.Drawing.Point(3, 176);
            this.textBoxResponse.Name = "textBoxResponse";
            this.textBoxResponse.ReadOnly = true;
            this.textBoxResponse.Size = new System.Drawing.Size(841, 20);
            this.textBoxResponse.TabIndex = 9;
            // 
            // Widget_GetSetRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.textBoxAddress);
            this.Controls.Add(this.groupBoxRegister8);
            this.Controls.Add(this.groupBoxRegister16);
            this.Controls.Add(this.groupBoxRegister24);
            this.Controls.Add(this.groupBoxRegister32);
            this.Controls.Add(this.groupBoxRegister64);
            this.Controls.Add(this.groupBoxRegisterD);
            this.Controls.Add(this.labelResponse);
            this.Controls.Add(this.textBoxResponse);
            this.Name = "Widget_GetSetRegister";
            this.Size = new System.Drawing.Size(997, 235);
            this.groupBoxRegister8.ResumeLayout(false);
            this.groupBoxRegister8.PerformLayout();
            this.groupBoxRegister16.ResumeLayout(false);
            this.groupBoxRegister16.PerformLayout();
            this.groupBoxRegister24.ResumeLayout(false);
            this.groupBoxRegister24.PerformLayout();
            this.groupBoxRegister32.ResumeLayout(false);
            this.groupBoxRegister32.PerformLayout();
            this.groupBoxRegister64.ResumeLayout(false);
            this.groupBoxRegister64.PerformLayout();
            this.groupBoxRegisterD.ResumeLayout(false);
            this.groupBoxRegisterD.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelAddress;
        protected System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.GroupBox groupBoxRegister8;
        protected System.Windows.Forms.TextBox textBoxRegister8;
        private System.Windows.Forms.Button buttonGetRegister8;
        private System.Windows.Forms.Button buttonSetRegister8;
        private System.Windows.Forms.GroupBox groupBoxRegister16;
        protected System.Windows.Forms.TextBox textBoxRegister16;
        private System.Windows.Forms.Button buttonGetRegister16;
        private System.Windows.Forms.Button buttonSetRegister16;
        private System.Windows.Forms.GroupBox groupBoxRegister24;
        protected System.Windows.Forms.TextBox textBoxRegister24;
        private System.Windows.Forms.Button buttonGetRegister24;
        private System.Windows.Forms.Button buttonSetRegister24;
        private System.Windows.Forms.GroupBox groupBoxRegister32;
        protected System.Windows.Forms.TextBox textBoxRegister32;
        private System.Windows.Forms.Button buttonGetRegister32;
        private System.Windows.Forms.Button buttonSetRegister32;
        private System.Windows.Forms.GroupBox groupBoxRegister64;
        protected System.Windows.Forms.TextBox textBoxRegister64;
        private System.Windows.Forms.Button buttonGetRegister64;
        private System.Windows.Forms.Button buttonSetRegister64;
        private System.Windows.Forms.GroupBox groupBoxRegisterD;
        protected System.Windows.Forms.TextBox textBoxRegisterD;
        private System.Windows.Forms.Button buttonGetRegisterD;
        private System.Windows.Forms.Button buttonSetRegisterD;
        private System.Windows.Forms.Label labelResponse;
        protected System.Windows.Forms.TextBox textBoxResponse;
    }
}
