namespace VideoPlayer
{
    partial class ConverterForm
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
            this.lb_start = new System.Windows.Forms.Label();
            this.dtp_start = new System.Windows.Forms.DateTimePicker();
            this.lb_end = new System.Windows.Forms.Label();
            this.dtp_end = new System.Windows.Forms.DateTimePicker();
            this.lb_folder = new System.Windows.Forms.Label();
            this.txt_folder = new System.Windows.Forms.TextBox();
            this.btn_browse = new System.Windows.Forms.Button();
            this.btn_convert = new System.Windows.Forms.Button();
            this.dgv_list = new System.Windows.Forms.DataGridView();
            this.col_file = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_span = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_progress = new VideoPlayer.DataGridViewProgressColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_list)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_start
            // 
            this.lb_start.AutoSize = true;
            this.lb_start.Location = new System.Drawing.Point(12, 16);
            this.lb_start.Name = "lb_start";
            this.lb_start.Size = new System.Drawing.Size(41, 12);
            this.lb_start.TabIndex = 0;
            this.lb_start.Text = "Start:";
            // 
            // dtp_start
            // 
            this.dtp_start.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtp_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_start.Location = new System.Drawing.Point(60, 12);
            this.dtp_start.Name = "dtp_start";
            this.dtp_start.Size = new System.Drawing.Size(170, 21);
            this.dtp_start.TabIndex = 1;
            // 
            // lb_end
            // 
            this.lb_end.AutoSize = true;
            this.lb_end.Location = new System.Drawing.Point(250, 16);
            this.lb_end.Name = "lb_end";
            this.lb_end.Size = new System.Drawing.Size(29, 12);
            this.lb_end.TabIndex = 2;
            this.lb_end.Text = "End:";
            // 
            // dtp_end
            // 
            this.dtp_end.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtp_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_end.Location = new System.Drawing.Point(290, 12);
            this.dtp_end.Name = "dtp_end";
            this.dtp_end.Size = new System.Drawing.Size(170, 21);
            this.dtp_end.TabIndex = 3;
            // 
            // lb_folder
            // 
            this.lb_folder.AutoSize = true;
            this.lb_folder.Location = new System.Drawing.Point(12, 50);
            this.lb_folder.Name = "lb_folder";
            this.lb_folder.Size = new System.Drawing.Size(47, 12);
            this.lb_folder.TabIndex = 4;
            this.lb_folder.Text = "Output:";
            // 
            // txt_folder
            // 
            this.txt_folder.Location = new System.Drawing.Point(60, 46);
            this.txt_folder.Name = "txt_folder";
            this.txt_folder.Size = new System.Drawing.Size(354, 21);
            this.txt_folder.TabIndex = 5;
            // 
            // btn_browse
            // 
            this.btn_browse.Location = new System.Drawing.Point(420, 44);
            this.btn_browse.Name = "btn_browse";
            this.btn_browse.Size = new System.Drawing.Size(40, 25);
            this.btn_browse.TabIndex = 6;
            this.btn_browse.Text = "...";
            this.btn_browse.UseVisualStyleBackColor = true;
            this.btn_browse.Click += new System.EventHandler(this.btn_browse_Click);
            // 
            // btn_convert
            // 
            this.btn_convert.Location = new System.Drawing.Point(480, 44);
            this.btn_convert.Name = "btn_convert";
            this.btn_convert.Size = new System.Drawing.Size(90, 25);
            this.btn_convert.TabIndex = 7;
            this.btn_convert.Text = "Convert";
            this.btn_convert.UseVisualStyleBackColor = true;
            this.btn_convert.Click += new System.EventHandler(this.btn_convert_Click);
            // 
            // dgv_list
            // 
            this.dgv_list.AllowUserToAddRows = false;
            this.dgv_list.AllowUserToDeleteRows = false;
            this.dgv_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_list.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_file,
            this.col_span,
            this.col_progress});
            this.dgv_list.Location = new System.Drawing.Point(12, 82);
            this.dgv_list.Name = "dgv_list";
            this.dgv_list.ReadOnly = true;
            this.dgv_list.RowHeadersVisible = false;
            this.dgv_list.Size = new System.Drawing.Size(558, 200);
            this.dgv_list.TabIndex = 8;
            // 
            // col_file
            // 
            this.col_file.HeaderText = "File";
            this.col_file.Name = "col_file";
            this.col_file.Width = 200;
            // 
            // col_span
            // 
            this.col_span.HeaderText = "Span";
            this.col_span.Name = "col_span";
            this.col_span.Width = 240;
            // 
            // col_progress
            // 
            this.col_progress.HeaderText = "Progress";
            this.col_progress.Name = "col_progress";
            this.col_progress.Width = 110;
            // 
            // ConverterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 294);
            this.Controls.Add(this.lb_start);
            this.Controls.Add(this.dtp_start);
            this.Controls.Add(this.lb_end);
            this.Controls.Add(this.dtp_end);
            this.Controls.Add(this.lb_folder);
            this.Controls.Add(this.txt_folder);
            this.Controls.Add(this.btn_browse);
            this.Controls.Add(this.btn_convert);
            this.Controls.Add(this.dgv_list);
            this.Name = "ConverterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Convert to MP4 and export";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_list)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lb_start;
        private System.Windows.Forms.DateTimePicker dtp_start;
        private System.Windows.Forms.Label lb_end;
        private System.Windows.Forms.DateTimePicker dtp_end;
        private System.Windows.Forms.Label lb_folder;
        private System.Windows.Forms.TextBox txt_folder;
        private System.Windows.Forms.Button btn_browse;
        private System.Windows.Forms.Button btn_convert;
        private System.Windows.Forms.DataGridView dgv_list;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_file;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_span;
        private DataGridViewProgressColumn col_progress;
    }
}
