namespace VideoPlayer
{
    partial class SettingForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lb_path = new System.Windows.Forms.Label();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.btn_browse = new System.Windows.Forms.Button();
            this.lb_decodeType = new System.Windows.Forms.Label();
            this.cmb_decodeType = new System.Windows.Forms.ComboBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_path
            // 
            this.lb_path.AutoSize = true;
            this.lb_path.Location = new System.Drawing.Point(12, 15);
            this.lb_path.Name = "lb_path";
            this.lb_path.Size = new System.Drawing.Size(197, 12);
            this.lb_path.TabIndex = 0;
            this.lb_path.Text = "TF card folder (rootfile, vidindex, picindex):";
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point(14, 35);
            this.txt_path.Name = "txt_path";
            this.txt_path.Size = new System.Drawing.Size(380, 21);
            this.txt_path.TabIndex = 1;
            // 
            // btn_browse
            // 
            this.btn_browse.Location = new System.Drawing.Point(400, 33);
            this.btn_browse.Name = "btn_browse";
            this.btn_browse.Size = new System.Drawing.Size(40, 25);
            this.btn_browse.TabIndex = 2;
            this.btn_browse.Text = "...";
            this.btn_browse.UseVisualStyleBackColor = true;
            this.btn_browse.Click += new System.EventHandler(this.btn_browse_Click);
            // 
            // lb_decodeType
            // 
            this.lb_decodeType.AutoSize = true;
            this.lb_decodeType.Location = new System.Drawing.Point(12, 75);
            this.lb_decodeType.Name = "lb_decodeType";
            this.lb_decodeType.Size = new System.Drawing.Size(83, 12);
            this.lb_decodeType.TabIndex = 3;
            this.lb_decodeType.Text = "Decoder type:";
            // 
            // cmb_decodeType
            // 
            this.cmb_decodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_decodeType.Items.AddRange(new object[] {
            "0 - clip file",
            "1 - realtime"});
            this.cmb_decodeType.Location = new System.Drawing.Point(120, 72);
            this.cmb_decodeType.Name = "cmb_decodeType";
            this.cmb_decodeType.Size = new System.Drawing.Size(150, 20);
            this.cmb_decodeType.TabIndex = 4;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(365, 110);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 25);
            this.btn_ok.TabIndex = 5;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // SettingForm
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 147);
            this.Controls.Add(this.lb_path);
            this.Controls.Add(this.txt_path);
            this.Controls.Add(this.btn_browse);
            this.Controls.Add(this.lb_decodeType);
            this.Controls.Add(this.cmb_decodeType);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lb_path;
        private System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Button btn_browse;
        private System.Windows.Forms.Label lb_decodeType;
        private System.Windows.Forms.ComboBox cmb_decodeType;
        private System.Windows.Forms.Button btn_ok;
    }
}
