namespace QuaveDor
{
    partial class UcImage
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIndex = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.chkGU = new System.Windows.Forms.CheckBox();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.lblMs = new System.Windows.Forms.Label();
            this.pbUpload = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIndex
            // 
            this.lblIndex.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIndex.ForeColor = System.Drawing.Color.Blue;
            this.lblIndex.Location = new System.Drawing.Point(3, 3);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(30, 18);
            this.lblIndex.TabIndex = 0;
            this.lblIndex.Text = "1";
            this.lblIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Location = new System.Drawing.Point(33, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(112, 18);
            this.lblName.TabIndex = 1;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picImage
            // 
            this.picImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImage.Location = new System.Drawing.Point(3, 24);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(142, 88);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage.TabIndex = 2;
            this.picImage.TabStop = false;
            // 
            // chkGU
            // 
            this.chkGU.AutoSize = true;
            this.chkGU.Checked = true;
            this.chkGU.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGU.Location = new System.Drawing.Point(3, 118);
            this.chkGU.Name = "chkGU";
            this.chkGU.Size = new System.Drawing.Size(47, 20);
            this.chkGU.TabIndex = 3;
            this.chkGU.Text = "GU";
            this.chkGU.UseVisualStyleBackColor = true;
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(55, 116);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(60, 23);
            this.txtInterval.TabIndex = 4;
            this.txtInterval.Text = "0";
            this.txtInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInterval_KeyPress);
            // 
            // lblMs
            // 
            this.lblMs.AutoSize = true;
            this.lblMs.Location = new System.Drawing.Point(118, 120);
            this.lblMs.Name = "lblMs";
            this.lblMs.Size = new System.Drawing.Size(26, 16);
            this.lblMs.TabIndex = 5;
            this.lblMs.Text = "ms";
            // 
            // pbUpload
            // 
            this.pbUpload.Location = new System.Drawing.Point(3, 143);
            this.pbUpload.Name = "pbUpload";
            this.pbUpload.Size = new System.Drawing.Size(142, 14);
            this.pbUpload.TabIndex = 6;
            // 
            // UcImage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pbUpload);
            this.Controls.Add(this.lblMs);
            this.Controls.Add(this.txtInterval);
            this.Controls.Add(this.chkGU);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblIndex);
            this.Name = "UcImage";
            this.Size = new System.Drawing.Size(150, 164);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.PictureBox picImage;
        public System.Windows.Forms.CheckBox chkGU;
        public System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.Label lblMs;
        private System.Windows.Forms.ProgressBar pbUpload;
    }
}
