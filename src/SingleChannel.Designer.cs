namespace AT4500
{
    partial class SingleChannel
    {
        System.Windows.Forms.Label lblLowerName;
        System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblLower;
        private System.Windows.Forms.Label lblUpper;
        private System.Windows.Forms.Label lblPass;
        public System.Windows.Forms.Label lblResult;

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
            this.lblResult = new System.Windows.Forms.Label();
            this.lblLowerName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLower = new System.Windows.Forms.Label();
            this.lblUpper = new System.Windows.Forms.Label();
            this.lblPass = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblResult
            // 
            this.lblResult.BackColor = System.Drawing.Color.Black;
            this.lblResult.Font = new System.Drawing.Font("Arial", 22.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult.ForeColor = System.Drawing.Color.Red;
            this.lblResult.Location = new System.Drawing.Point(0, 0);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(377, 133);
            this.lblResult.TabIndex = 284;
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLowerName
            // 
            this.lblLowerName.AutoSize = true;
            this.lblLowerName.BackColor = System.Drawing.Color.Transparent;
            this.lblLowerName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLowerName.ForeColor = System.Drawing.Color.Black;
            this.lblLowerName.Location = new System.Drawing.Point(12, 146);
            this.lblLowerName.Name = "lblLowerName";
            this.lblLowerName.Size = new System.Drawing.Size(76, 27);
            this.lblLowerName.TabIndex = 286;
            this.lblLowerName.Text = "Lower";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(147, 146);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 27);
            this.label1.TabIndex = 287;
            this.label1.Text = "Upper";
            // 
            // lblLower
            // 
            this.lblLower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLower.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLower.ForeColor = System.Drawing.Color.White;
            this.lblLower.Location = new System.Drawing.Point(12, 182);
            this.lblLower.Name = "lblLower";
            this.lblLower.Size = new System.Drawing.Size(129, 28);
            this.lblLower.TabIndex = 288;
            this.lblLower.Text = "-200";
            this.lblLower.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUpper
            // 
            this.lblUpper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblUpper.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpper.ForeColor = System.Drawing.Color.White;
            this.lblUpper.Location = new System.Drawing.Point(147, 182);
            this.lblUpper.Name = "lblUpper";
            this.lblUpper.Size = new System.Drawing.Size(129, 28);
            this.lblUpper.TabIndex = 289;
            this.lblUpper.Text = "1800";
            this.lblUpper.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPass
            // 
            this.lblPass.BackColor = System.Drawing.Color.Red;
            this.lblPass.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPass.ForeColor = System.Drawing.Color.White;
            this.lblPass.Location = new System.Drawing.Point(296, 146);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new System.Drawing.Size(69, 64);
            this.lblPass.TabIndex = 290;
            this.lblPass.Text = "FAIL";
            this.lblPass.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SingleChannel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(377, 224);
            this.Controls.Add(this.lblPass);
            this.Controls.Add(this.lblUpper);
            this.Controls.Add(this.lblLower);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblLowerName);
            this.Controls.Add(this.lblResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.IsMdiContainer = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SingleChannel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
