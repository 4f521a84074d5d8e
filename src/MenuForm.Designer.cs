namespace VideoPlayer
{
    partial class MenuForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuForm));
            this.paneltop = new System.Windows.Forms.Panel();
            this.titleLbl = new System.Windows.Forms.Label();
            this.btn_min = new DMSkin.Controls.DMButtonMinLight();
            this.btn_close = new DMSkin.Controls.DMButtonCloseLight();
            this.panelYM = new System.Windows.Forms.Panel();
            this.lb_splayer = new DMSkin.Controls.DMLabel();
            this.lb_reload = new DMSkin.Controls.DMLabel();
            this.lb_set = new DMSkin.Controls.DMLabel();
            this.lb_Convert = new DMSkin.Controls.DMLabel();
            this.txt_month = new DMSkin.Controls.DMTextBox();
            this.txt_year = new DMSkin.Controls.DMTextBox();
            this.lb_test = new DMSkin.Controls.DMLabel();
            this.lb_NextMonth = new DMSkin.Controls.DMLabel();
            this.lb_PreMonth = new DMSkin.Controls.DMLabel();
            this.lb_NextYear = new DMSkin.Controls.DMLabel();
            this.lb_PreYear = new DMSkin.Controls.DMLabel();
            this.pl1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pl2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pl3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.pl5 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.pl4 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.pl7 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.pl6 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelVideoback = new System.Windows.Forms.Panel();
            this.tabcView = new System.Windows.Forms.TabControl();
            this.tapVideoView = new System.Windows.Forms.TabPage();
            this.imgthum = new System.Windows.Forms.PictureBox();
            this.lb_dtime = new System.Windows.Forms.Label();
            this.pcb_datev = new System.Windows.Forms.PictureBox();
            this.tapPicView = new System.Windows.Forms.TabPage();
            this.imgbpic = new System.Windows.Forms.PictureBox();
            this.ctmsSave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.treeViewPics = new System.Windows.Forms.TreeView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.paneltop.SuspendLayout();
            this.panelYM.SuspendLayout();
            this.pl1.SuspendLayout();
            this.pl2.SuspendLayout();
            this.pl3.SuspendLayout();
            this.pl5.SuspendLayout();
            this.pl4.SuspendLayout();
            this.pl7.SuspendLayout();
            this.pl6.SuspendLayout();
            this.panelVideoback.SuspendLayout();
            this.tabcView.SuspendLayout();
            this.tapVideoView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgthum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_datev)).BeginInit();
            this.tapPicView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgbpic)).BeginInit();
            this.ctmsSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // paneltop
            // 
            this.paneltop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.paneltop.Controls.Add(this.titleLbl);
            this.paneltop.Controls.Add(this.btn_min);
            this.paneltop.Controls.Add(this.btn_close);
            this.paneltop.Dock = System.Windows.Forms.DockStyle.Top;
            this.paneltop.Location = new System.Drawing.Point(0, 0);
            this.paneltop.Name = "paneltop";
            this.paneltop.Size = new System.Drawing.Size(1281, 60);
            this.paneltop.TabIndex = 0;
            this.paneltop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.paneltop_MouseDown);
            this.paneltop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.paneltop_MouseMove);
            // 
            // titleLbl
            // 
            this.titleLbl.AutoSize = true;
            this.titleLbl.BackColor = System.Drawing.Color.Transparent;
            this.titleLbl.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.titleLbl.ForeColor = System.Drawing.Color.White;
            this.titleLbl.Location = new System.Drawing.Point(17, 16);
            this.titleLbl.Name = "titleLbl";
            this.titleLbl.Size = new System.Drawing.Size(238, 27);
            this.titleLbl.TabIndex = 35;
            this.titleLbl.Text = "IXNOZA Video Player v1.15";
            // 
            // btn_min
            // 
            this.btn_min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_min.BackColor = System.Drawing.Color.Transparent;
            this.btn_min.Location = new System.Drawing.Point(1192, 12);
            this.btn_min.Name = "btn_min";
            this.btn_min.Size = new System.Drawing.Size(30, 27);
            this.btn_min.TabIndex = 1;
            this.btn_min.Click += new System.EventHandler(this.btn_min_Click);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.Location = new System.Drawing.Point(1228, 12);
            this.btn_close.MaximumSize = new System.Drawing.Size(30, 27);
            this.btn_close.MinimumSize = new System.Drawing.Size(30, 27);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(30, 27);
            this.btn_close.TabIndex = 0;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // panelYM
            // 
            this.panelYM.BackColor = System.Drawing.Color.Transparent;
            this.panelYM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelYM.Controls.Add(this.lb_splayer);
            this.panelYM.Controls.Add(this.lb_reload);
            this.panelYM.Controls.Add(this.lb_set);
            this.panelYM.Controls.Add(this.lb_Convert);
            this.panelYM.Controls.Add(this.txt_month);
            this.panelYM.Controls.Add(this.txt_year);
            this.panelYM.Controls.Add(this.lb_test);
            this.panelYM.Controls.Add(this.lb_NextMonth);
            this.panelYM.Controls.Add(this.lb_PreMonth);
            this.panelYM.Controls.Add(this.lb_NextYear);
            this.panelYM.Controls.Add(this.lb_PreYear);
            this.panelYM.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelYM.Location = new System.Drawing.Point(0, 60);
            this.panelYM.Name = "panelYM";
            this.panelYM.Size = new System.Drawing.Size(1281, 40);
            this.panelYM.TabIndex = 1;
            // 
            // lb_splayer
            // 
            this.lb_splayer.BackColor = System.Drawing.Color.Transparent;
            this.lb_splayer.DM_Color = System.Drawing.Color.Black;
            this.lb_splayer.DM_Font_Size = 15F;
            this.lb_splayer.DM_Key = ((DMSkin.Controls.DMLabelKey)(161));
            this.lb_splayer.DM_Text = "\uF1C8";
            this.lb_splayer.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_splayer.Location = new System.Drawing.Point(663, 11);
            this.lb_splayer.Name = "lb_splayer";
            this.lb_splayer.Size = new System.Drawing.Size(27, 22);
            this.lb_splayer.TabIndex = 54;
            this.lb_splayer.Click += new System.EventHandler(this.lb_splayer_Click);
            // 
            // lb_reload
            // 
            this.lb_reload.BackColor = System.Drawing.Color.Transparent;
            this.lb_reload.DM_Color = System.Drawing.Color.Black;
            this.lb_reload.DM_Font_Size = 15F;
            this.lb_reload.DM_Key = ((DMSkin.Controls.DMLabelKey)(25));
            this.lb_reload.DM_Text = "\uF01E";
            this.lb_reload.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_reload.Location = new System.Drawing.Point(587, 11);
            this.lb_reload.Name = "lb_reload";
            this.lb_reload.Size = new System.Drawing.Size(22, 22);
            this.lb_reload.TabIndex = 53;
            this.lb_reload.Text = "dmLabel1";
            this.lb_reload.Click += new System.EventHandler(this.lb_reload_Click);
            // 
            // lb_set
            // 
            this.lb_set.BackColor = System.Drawing.Color.Transparent;
            this.lb_set.DM_Color = System.Drawing.Color.Black;
            this.lb_set.DM_Font_Size = 16F;
            this.lb_set.DM_Key = ((DMSkin.Controls.DMLabelKey)(20));
            this.lb_set.DM_Text = "\uF013";
            this.lb_set.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_set.Location = new System.Drawing.Point(523, 10);
            this.lb_set.Name = "lb_set";
            this.lb_set.Size = new System.Drawing.Size(28, 25);
            this.lb_set.TabIndex = 52;
            this.lb_set.Text = "settingBtn";
            this.lb_set.Click += new System.EventHandler(this.lb_set_Click);
            // 
            // lb_Convert
            // 
            this.lb_Convert.BackColor = System.Drawing.Color.Transparent;
            this.lb_Convert.DM_Color = System.Drawing.Color.Black;
            this.lb_Convert.DM_Font_Size = 15F;
            this.lb_Convert.DM_Key = ((DMSkin.Controls.DMLabelKey)(26));
            this.lb_Convert.DM_Text = "\uF021";
            this.lb_Convert.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Convert.Location = new System.Drawing.Point(625, 11);
            this.lb_Convert.Name = "lb_Convert";
            this.lb_Convert.Size = new System.Drawing.Size(22, 22);
            this.lb_Convert.TabIndex = 51;
            this.lb_Convert.Text = "dmLabel1";
            this.lb_Convert.Click += new System.EventHandler(this.lb_Convert_Click);
            // 
            // txt_month
            // 
            this.txt_month.BackColor = System.Drawing.SystemColors.ControlDark;
            this.txt_month.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_month.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold);
            this.txt_month.ForeColor = System.Drawing.Color.White;
            this.txt_month.Location = new System.Drawing.Point(884, 3);
            this.txt_month.Name = "txt_month";
            this.txt_month.Size = new System.Drawing.Size(125, 32);
            this.txt_month.TabIndex = 2;
            this.txt_month.Text = "7";
            this.txt_month.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_month.WaterText = "";
            this.txt_month.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeysEnter);
            // 
            // txt_year
            // 
            this.txt_year.BackColor = System.Drawing.SystemColors.ControlDark;
            this.txt_year.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_year.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold);
            this.txt_year.ForeColor = System.Drawing.Color.White;
            this.txt_year.Location = new System.Drawing.Point(248, 3);
            this.txt_year.Name = "txt_year";
            this.txt_year.Size = new System.Drawing.Size(125, 32);
            this.txt_year.TabIndex = 1;
            this.txt_year.Text = "2019";
            this.txt_year.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_year.WaterText = "";
            this.txt_year.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeysEnter);
            // 
            // lb_test
            // 
            this.lb_test.BackColor = System.Drawing.Color.Transparent;
            this.lb_test.DM_Color = System.Drawing.Color.Black;
            this.lb_test.DM_Font_Size = 20F;
            this.lb_test.DM_Key = ((DMSkin.Controls.DMLabelKey)(120));
            this.lb_test.DM_Text = "\uF0C6";
            this.lb_test.Location = new System.Drawing.Point(492, 6);
            this.lb_test.Name = "lb_test";
            this.lb_test.Size = new System.Drawing.Size(30, 30);
            this.lb_test.TabIndex = 10;
            this.lb_test.Text = "dmLabel1";
            this.lb_test.Visible = false;
            this.lb_test.Click += new System.EventHandler(this.lb_test_Click);
            // 
            // lb_NextMonth
            // 
            this.lb_NextMonth.BackColor = System.Drawing.Color.Transparent;
            this.lb_NextMonth.DM_Color = System.Drawing.Color.Black;
            this.lb_NextMonth.DM_Font_Size = 30F;
            this.lb_NextMonth.DM_Key = ((DMSkin.Controls.DMLabelKey)(116));
            this.lb_NextMonth.DM_Text = "\uF0DA";
            this.lb_NextMonth.Location = new System.Drawing.Point(1063, -1);
            this.lb_NextMonth.Name = "lb_NextMonth";
            this.lb_NextMonth.Size = new System.Drawing.Size(35, 35);
            this.lb_NextMonth.TabIndex = 9;
            this.lb_NextMonth.Text = "dmLabel3";
            this.lb_NextMonth.Click += new System.EventHandler(this.lb_NextMonth_Click);
            this.lb_NextMonth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_Mousedown);
            this.lb_NextMonth.MouseEnter += new System.EventHandler(this.btns_MouseEnter);
            this.lb_NextMonth.MouseLeave += new System.EventHandler(this.btns_MouseLeave);
            // 
            // lb_PreMonth
            // 
            this.lb_PreMonth.BackColor = System.Drawing.Color.Transparent;
            this.lb_PreMonth.DM_Color = System.Drawing.Color.Black;
            this.lb_PreMonth.DM_Font_Size = 30F;
            this.lb_PreMonth.DM_Key = ((DMSkin.Controls.DMLabelKey)(115));
            this.lb_PreMonth.DM_Text = "\uF0D9";
            this.lb_PreMonth.Location = new System.Drawing.Point(799, -1);
            this.lb_PreMonth.Name = "lb_PreMonth";
            this.lb_PreMonth.Size = new System.Drawing.Size(35, 35);
            this.lb_PreMonth.TabIndex = 8;
            this.lb_PreMonth.Text = "dmLabel4";
            this.lb_PreMonth.Click += new System.EventHandler(this.lb_PreMonth_Click);
            this.lb_PreMonth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_Mousedown);
            this.lb_PreMonth.MouseEnter += new System.EventHandler(this.btns_MouseEnter);
            this.lb_PreMonth.MouseLeave += new System.EventHandler(this.btns_MouseLeave);
            // 
            // lb_NextYear
            // 
            this.lb_NextYear.BackColor = System.Drawing.Color.Transparent;
            this.lb_NextYear.DM_Color = System.Drawing.Color.Black;
            this.lb_NextYear.DM_Font_Size = 30F;
            this.lb_NextYear.DM_Key = ((DMSkin.Controls.DMLabelKey)(116));
            this.lb_NextYear.DM_Text = "\uF0DA";
            this.lb_NextYear.Location = new System.Drawing.Point(431, -1);
            this.lb_NextYear.Name = "lb_NextYear";
            this.lb_NextYear.Size = new System.Drawing.Size(35, 35);
            this.lb_NextYear.TabIndex = 7;
            this.lb_NextYear.Text = "dmLabel2";
            this.lb_NextYear.Click += new System.EventHandler(this.lb_NextYear_Click);
            this.lb_NextYear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_Mousedown);
            this.lb_NextYear.MouseEnter += new System.EventHandler(this.btns_MouseEnter);
            this.lb_NextYear.MouseLeave += new System.EventHandler(this.btns_MouseLeave);
            // 
            // lb_PreYear
            // 
            this.lb_PreYear.BackColor = System.Drawing.Color.Transparent;
            this.lb_PreYear.DM_Color = System.Drawing.Color.Black;
            this.lb_PreYear.DM_Font_Size = 30F;
            this.lb_PreYear.DM_Key = ((DMSkin.Controls.DMLabelKey)(115));
            this.lb_PreYear.DM_Text = "\uF0D9";
            this.lb_PreYear.Location = new System.Drawing.Point(167, -1);
            this.lb_PreYear.Name = "lb_PreYear";
            this.lb_PreYear.Size = new System.Drawing.Size(35, 35);
            this.lb_PreYear.TabIndex = 6;
            this.lb_PreYear.Text = "dmLabel1";
            this.lb_PreYear.Click += new System.EventHandler(this.lb_PreYear_Click);
            this.lb_PreYear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_Mousedown);
            this.lb_PreYear.MouseEnter += new System.EventHandler(this.btns_MouseEnter);
            this.lb_PreYear.MouseLeave += new System.EventHandler(this.btns_MouseLeave);
            // 
            // pl1
            // 
            this.pl1.BackColor = System.Drawing.Color.Transparent;
            this.pl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pl1.Controls.Add(this.label2);
            this.pl1.Location = new System.Drawing.Point(0, 99);
            this.pl1.Name = "pl1";
            this.pl1.Size = new System.Drawing.Size(184, 35);
            this.pl1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(51, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 31);
            this.label2.TabIndex = 5;
            this.label2.Text = "MON";
            // 
            // pl2
            // 
            this.pl2.BackColor = System.Drawing.Color.Transparent;
            this.pl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pl2.Controls.Add(this.label3);
            this.pl2.Location = new System.Drawing.Point(182, 99);
            this.pl2.Name = "pl2";
            this.pl2.Size = new System.Drawing.Size(184, 35);
            this.pl2.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(59, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 31);
            this.label3.TabIndex = 5;
            this.label3.Text = "TUE";
            // 
            // pl3
            // 
            this.pl3.BackColor = System.Drawing.Color.Transparent;
            this.pl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pl3.Controls.Add(this.label4);
            this.pl3.Location = new System.Drawing.Point(365, 99);
            this.pl3.Name = "pl3";
            this.pl3.Size = new System.Drawing.Size(184, 35);
            this.pl3.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(55, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 31);
            this.label4.TabIndex = 5;
            this.label4.Text = "WED";
            // 
            // pl5
            // 
            this.pl5.BackColor = System.Drawing.Color.Transparent;
            this.pl5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pl5.Controls.Add(this.label5);
            this.pl5.Location = new System.Drawing.Point(731, 99);
            this.pl5.Name = "pl5";
            this.pl5.Size = new System.Drawing.Size(184, 35);
            this.pl5.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(65, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 31);
            this.label5.TabIndex = 5;
            this.label5.Text = "FRI";
            // 
            // pl4
            // 
            this.pl4.BackColor = System.Drawing.Color.Transparent;
            this.pl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pl4.Controls.Add(this.label6);
            this.pl4.Location = new System.Drawing.Point(548, 99);
            this.pl4.Name = "pl4";
            this.pl4.Size = new System.Drawing.Size(184, 35);
            this.pl4.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(57, 1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 31);
            this.label6.TabIndex = 5;
            this.label6.Text = "THU";
            // 
            // pl7
            // 
            this.pl7.BackColor = System.Drawing.Color.Transparent;
            this.pl7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pl7.Controls.Add(this.label7);
            this.pl7.Location = new System.Drawing.Point(1097, 99);
            this.pl7.Name = "pl7";
            this.pl7.Size = new System.Drawing.Size(184, 35);
            this.pl7.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(57, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 31);
            this.label7.TabIndex = 5;
            this.label7.Text = "SUN";
            // 
            // pl6
            // 
            this.pl6.BackColor = System.Drawing.Color.Transparent;
            this.pl6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pl6.Controls.Add(this.label8);
            this.pl6.Location = new System.Drawing.Point(914, 99);
            this.pl6.Name = "pl6";
            this.pl6.Size = new System.Drawing.Size(184, 35);
            this.pl6.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(60, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 31);
            this.label8.TabIndex = 5;
            this.label8.Text = "SAT";
            // 
            // panelBack
            // 
            this.panelBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBack.BackColor = System.Drawing.Color.Transparent;
            this.panelBack.Location = new System.Drawing.Point(0, 133);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(1281, 181);
            this.panelBack.TabIndex = 11;
            // 
            // panelVideoback
            // 
            this.panelVideoback.BackColor = System.Drawing.Color.Transparent;
            this.panelVideoback.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelVideoback.Controls.Add(this.tabcView);
            this.panelVideoback.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelVideoback.Location = new System.Drawing.Point(0, 312);
            this.panelVideoback.Name = "panelVideoback";
            this.panelVideoback.Size = new System.Drawing.Size(1281, 333);
            this.panelVideoback.TabIndex = 12;
            // 
            // tabcView
            // 
            this.tabcView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabcView.Controls.Add(this.tapVideoView);
            this.tabcView.Controls.Add(this.tapPicView);
            this.tabcView.Location = new System.Drawing.Point(-5, -1);
            this.tabcView.Name = "tabcView";
            this.tabcView.SelectedIndex = 0;
            this.tabcView.Size = new System.Drawing.Size(1289, 337);
            this.tabcView.TabIndex = 0;
            // 
            // tapVideoView
            // 
            this.tapVideoView.AutoScroll = true;
            this.tapVideoView.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tapVideoView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tapVideoView.Controls.Add(this.imgthum);
            this.tapVideoView.Controls.Add(this.lb_dtime);
            this.tapVideoView.Controls.Add(this.pcb_datev);
            this.tapVideoView.Location = new System.Drawing.Point(4, 22);
            this.tapVideoView.Name = "tapVideoView";
            this.tapVideoView.Padding = new System.Windows.Forms.Padding(3);
            this.tapVideoView.Size = new System.Drawing.Size(1281, 311);
            this.tapVideoView.TabIndex = 0;
            this.tapVideoView.Text = "Videos View";
            // 
            // imgthum
            // 
            this.imgthum.Location = new System.Drawing.Point(431, 6);
            this.imgthum.Name = "imgthum";
            this.imgthum.Size = new System.Drawing.Size(440, 248);
            this.imgthum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgthum.TabIndex = 3;
            this.imgthum.TabStop = false;
            // 
            // lb_dtime
            // 
            this.lb_dtime.AutoSize = true;
            this.lb_dtime.Location = new System.Drawing.Point(4, 242);
            this.lb_dtime.Name = "lb_dtime";
            this.lb_dtime.Size = new System.Drawing.Size(59, 12);
            this.lb_dtime.TabIndex = 1;
            this.lb_dtime.Text = "DateTime:";
            // 
            // pcb_datev
            // 
            this.pcb_datev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcb_datev.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcb_datev.Location = new System.Drawing.Point(3, 256);
            this.pcb_datev.Name = "pcb_datev";
            this.pcb_datev.Size = new System.Drawing.Size(1273, 50);
            this.pcb_datev.TabIndex = 0;
            this.pcb_datev.TabStop = false;
            this.pcb_datev.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pcb_datev_MouseDoubleClick);
            this.pcb_datev.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pcb_datev_MouseDown);
            this.pcb_datev.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pcb_datev_MouseUp);
            // 
            // tapPicView
            // 
            this.tapPicView.AutoScroll = true;
            this.tapPicView.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tapPicView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tapPicView.Controls.Add(this.imgbpic);
            this.tapPicView.Controls.Add(this.treeViewPics);
            this.tapPicView.Location = new System.Drawing.Point(4, 22);
            this.tapPicView.Name = "tapPicView";
            this.tapPicView.Padding = new System.Windows.Forms.Padding(3);
            this.tapPicView.Size = new System.Drawing.Size(1281, 311);
            this.tapPicView.TabIndex = 1;
            this.tapPicView.Text = "Image View";
            // 
            // imgbpic
            // 
            this.imgbpic.ContextMenuStrip = this.ctmsSave;
            this.imgbpic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgbpic.Location = new System.Drawing.Point(3, 3);
            this.imgbpic.Name = "imgbpic";
            this.imgbpic.Size = new System.Drawing.Size(538, 303);
            this.imgbpic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgbpic.TabIndex = 3;
            this.imgbpic.TabStop = false;
            this.imgbpic.MouseClick += new System.Windows.Forms.MouseEventHandler(this.imgbpic_MouseClick);
            // 
            // ctmsSave
            // 
            this.ctmsSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiSave});
            this.ctmsSave.Name = "ctmsSave";
            this.ctmsSave.Size = new System.Drawing.Size(172, 26);
            // 
            // tsiSave
            // 
            this.tsiSave.Name = "tsiSave";
            this.tsiSave.Size = new System.Drawing.Size(171, 22);
            this.tsiSave.Text = "Image Save As...";
            this.tsiSave.Click += new System.EventHandler(this.tsiSave_Click);
            // 
            // treeViewPics
            // 
            this.treeViewPics.BackColor = System.Drawing.SystemColors.ControlDark;
            this.treeViewPics.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewPics.Dock = System.Windows.Forms.DockStyle.Right;
            this.treeViewPics.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewPics.ForeColor = System.Drawing.Color.White;
            this.treeViewPics.Location = new System.Drawing.Point(541, 3);
            this.treeViewPics.Name = "treeViewPics";
            this.treeViewPics.Size = new System.Drawing.Size(735, 303);
            this.treeViewPics.TabIndex = 0;
            this.treeViewPics.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewPics_MouseDown);
            // 
            // MenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(1281, 645);
            this.Controls.Add(this.panelVideoback);
            this.Controls.Add(this.panelBack);
            this.Controls.Add(this.pl7);
            this.Controls.Add(this.pl6);
            this.Controls.Add(this.pl5);
            this.Controls.Add(this.pl4);
            this.Controls.Add(this.pl3);
            this.Controls.Add(this.pl2);
            this.Controls.Add(this.pl1);
            this.Controls.Add(this.panelYM);
            this.Controls.Add(this.paneltop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MenuForm";
            this.Text = "VideoPlayer";
            this.Activated += new System.EventHandler(this.MenuForm_Activated);
            this.Deactivate += new System.EventHandler(this.MenuForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MenuForm_FormClosing);
            this.Load += new System.EventHandler(this.MenuForm_Load);
            this.paneltop.ResumeLayout(false);
            this.paneltop.PerformLayout();
            this.panelYM.ResumeLayout(false);
            this.panelYM.PerformLayout();
            this.pl1.ResumeLayout(false);
            this.pl1.PerformLayout();
            this.pl2.ResumeLayout(false);
            this.pl2.PerformLayout();
            this.pl3.ResumeLayout(false);
            this.pl3.PerformLayout();
            this.pl5.ResumeLayout(false);
            this.pl5.PerformLayout();
            this.pl4.ResumeLayout(false);
            this.pl4.PerformLayout();
            this.pl7.ResumeLayout(false);
            this.pl7.PerformLayout();
            this.pl6.ResumeLayout(false);
            this.pl6.PerformLayout();
            this.panelVideoback.ResumeLayout(false);
            this.tabcView.ResumeLayout(false);
            this.tapVideoView.ResumeLayout(false);
            this.tapVideoView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgthum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_datev)).EndInit();
            this.tapPicView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgbpic)).EndInit();
            this.ctmsSave.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel paneltop;
        private DMSkin.Controls.DMButtonMinLight btn_min;
        private DMSkin.Controls.DMButtonCloseLight btn_close;
        private System.Windows.Forms.Panel panelYM;
        private DMSkin.Controls.DMLabel lb_NextMonth;
        private DMSkin.Controls.DMLabel lb_PreMonth;
        private DMSkin.Controls.DMLabel lb_NextYear;
        private DMSkin.Controls.DMLabel lb_PreYear;
        private System.Windows.Forms.Panel pl1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pl2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pl3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pl5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pl4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pl7;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pl6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelBack;
        private DMSkin.Controls.DMLabel lb_test;
        private DMSkin.Controls.DMTextBox txt_month;
        private DMSkin.Controls.DMTextBox txt_year;
        private System.Windows.Forms.Label titleLbl;
        private System.Windows.Forms.Panel panelVideoback;
        private System.Windows.Forms.TabControl tabcView;
        private System.Windows.Forms.TabPage tapVideoView;
        private System.Windows.Forms.TabPage tapPicView;
        private System.Windows.Forms.PictureBox pcb_datev;
        private System.Windows.Forms.Label lb_dtime;
        private System.Windows.Forms.TreeView treeViewPics;
        private System.Windows.Forms.ContextMenuStrip ctmsSave;
        private System.Windows.Forms.ToolStripMenuItem tsiSave;
        private DMSkin.Controls.DMLabel lb_set;
        private DMSkin.Controls.DMLabel lb_Convert;
        private DMSkin.Controls.DMLabel lb_reload;
        private System.Windows.Forms.PictureBox imgbpic;
        private System.Windows.Forms.PictureBox imgthum;
        private System.Windows.Forms.ToolTip toolTip1;
        private DMSkin.Controls.DMLabel lb_splayer;
    }
}
