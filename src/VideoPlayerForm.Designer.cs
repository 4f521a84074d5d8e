using DMPlay;

namespace VideoPlayer
{
    partial class VideoPlayerForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoPlayerForm));
            this.toppanel = new System.Windows.Forms.Panel();
            this.btnmax = new DMSkin.Controls.DMButton();
            this.btnclose = new DMSkin.Controls.DMButton();
            this.btnmin = new DMSkin.Controls.DMButton();
            this.labelcache = new System.Windows.Forms.Label();
            this.titleLbl = new System.Windows.Forms.Label();
            this.statuspanel = new System.Windows.Forms.Panel();
            this.playerPgb_time = new VideoPlayer.PlayProgressBar.PlayerProgressBar();
            this.lb_admin = new DMSkin.Controls.DMLabel();
            this.lb_set = new DMSkin.Controls.DMLabel();
            this.lb_faster = new DMSkin.Controls.DMLabel();
            this.lb_slower = new DMSkin.Controls.DMLabel();
            this.lb_next = new DMSkin.Controls.DMLabel();
            this.lb_previous = new DMSkin.Controls.DMLabel();
            this.lb_Convert = new DMSkin.Controls.DMLabel();
            this.lb_time = new System.Windows.Forms.Label();
            this.lb_list = new DMSkin.Controls.DMLabel();
            this.lb_play = new DMSkin.Controls.DMLabel();
            this.lb_vol = new DMSkin.Controls.DMLabel();
            this.lb_jietu = new DMSkin.Controls.DMLabel();
            this.lb_max = new DMSkin.Controls.DMLabel();
            this.pgb_vol = new VideoPlayer.PlayProgressBar.PlayerProgressBar();
            this.lb_stop = new DMSkin.Controls.DMLabel();
            this.lb_openFile = new DMSkin.Controls.DMLabel();
            this.timerUI = new System.Windows.Forms.Timer(this.components);
            this.metroContextMenu1 = new DMSkin.Metro.Controls.MetroContextMenu(this.components);
            this.播放toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开视频ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开文件夹ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开视频位置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除当前视频ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清空视频列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageBoxScreen = new System.Windows.Forms.PictureBox();
            this.lbspd = new System.Windows.Forms.Label();
            this.lbfps = new System.Windows.Forms.Label();
            this.lb_elt = new System.Windows.Forms.Label();
            this.toppanel.SuspendLayout();
            this.statuspanel.SuspendLayout();
            this.metroContextMenu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxScreen)).BeginInit();
            this.SuspendLayout();
            // 
            // toppanel
            // 
            this.toppanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.toppanel.Controls.Add(this.btnmax);
            this.toppanel.Controls.Add(this.btnclose);
            this.toppanel.Controls.Add(this.btnmin);
            this.toppanel.Controls.Add(this.labelcache);
            this.toppanel.Controls.Add(this.titleLbl);
            this.toppanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.toppanel.Location = new System.Drawing.Point(0, 0);
            this.toppanel.Name = "toppanel";
            this.toppanel.Size = new System.Drawing.Size(1280, 40);
            this.toppanel.TabIndex = 0;
            this.toppanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.toppanel_MouseDoubleClick);
            this.toppanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toppanel_MouseDown);
            this.toppanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toppanel_MouseMove);
            // 
            // btnmax
            // 
            this.btnmax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnmax.BackColor = System.Drawing.Color.Transparent;
            this.btnmax.DM_DisabledColor = System.Drawing.Color.Empty;
            this.btnmax.DM_DownColor = System.Drawing.SystemColors.Control;
            this.btnmax.DM_MoveColor = System.Drawing.Color.Silver;
            this.btnmax.DM_NormalColor = System.Drawing.Color.Transparent;
            this.btnmax.DM_Radius = 5;
            this.btnmax.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnmax.ForeColor = System.Drawing.Color.White;
            this.btnmax.Image = null;
            this.btnmax.Location = new System.Drawing.Point(1201, 5);
            this.btnmax.Name = "btnmax";
            this.btnmax.Size = new System.Drawing.Size(30, 30);
            this.btnmax.TabIndex = 42;
            this.btnmax.Text = "□";
            this.btnmax.UseVisualStyleBackColor = false;
            this.btnmax.Click += new System.EventHandler(this.lb_Maxwin_Click);
            // 
            // btnclose
            // 
            this.btnclose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnclose.BackColor = System.Drawing.Color.Transparent;
            this.btnclose.DM_DisabledColor = System.Drawing.Color.Empty;
            this.btnclose.DM_DownColor = System.Drawing.Color.Red;
            this.btnclose.DM_MoveColor = System.Drawing.Color.Red;
            this.btnclose.DM_NormalColor = System.Drawing.Color.Transparent;
            this.btnclose.DM_Radius = 5;
            this.btnclose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.ForeColor = System.Drawing.Color.White;
            this.btnclose.Image = null;
            this.btnclose.Location = new System.Drawing.Point(1237, 5);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(30, 30);
            this.btnclose.TabIndex = 43;
            this.btnclose.Text = "×";
            this.btnclose.UseVisualStyleBackColor = false;
            this.btnclose.Click += new System.EventHandler(this.lb_Closewin_Click);
            // 
            // btnmin
            // 
            this.btnmin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnmin.BackColor = System.Drawing.Color.Transparent;
            this.btnmin.DM_DisabledColor = System.Drawing.Color.Empty;
            this.btnmin.DM_DownColor = System.Drawing.SystemColors.Control;
            this.btnmin.DM_MoveColor = System.Drawing.Color.Silver;
            this.btnmin.DM_NormalColor = System.Drawing.Color.Transparent;
            this.btnmin.DM_Radius = 5;
            this.btnmin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnmin.ForeColor = System.Drawing.Color.White;
            this.btnmin.Image = null;
            this.btnmin.Location = new System.Drawing.Point(1165, 5);
            this.btnmin.Name = "btnmin";
            this.btnmin.Size = new System.Drawing.Size(30, 30);
            this.btnmin.TabIndex = 41;
            this.btnmin.Text = "—";
            this.btnmin.UseVisualStyleBackColor = false;
            this.btnmin.Click += new System.EventHandler(this.lb_Minwin_Click);
            // 
            // labelcache
            // 
            this.labelcache.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelcache.AutoSize = true;
            this.labelcache.ForeColor = System.Drawing.Color.White;
            this.labelcache.Location = new System.Drawing.Point(933, 21);
            this.labelcache.Name = "labelcache";
            this.labelcache.Size = new System.Drawing.Size(65, 12);
            this.labelcache.TabIndex = 40;
            this.labelcache.Text = "labelcache";
            this.labelcache.Visible = false;
            // 
            // titleLbl
            // 
            this.titleLbl.AutoSize = true;
            this.titleLbl.BackColor = System.Drawing.Color.Transparent;
            this.titleLbl.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.titleLbl.ForeColor = System.Drawing.Color.White;
            this.titleLbl.Location = new System.Drawing.Point(15, 5);
            this.titleLbl.Name = "titleLbl";
            this.titleLbl.Size = new System.Drawing.Size(138, 27);
            this.titleLbl.TabIndex = 34;
            this.titleLbl.Text = "Video Player";
            // 
            // statuspanel
            // 
            this.statuspanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.statuspanel.Controls.Add(this.playerPgb_time);
            this.statuspanel.Controls.Add(this.lb_admin);
            this.statuspanel.Controls.Add(this.lb_set);
            this.statuspanel.Controls.Add(this.lb_faster);
            this.statuspanel.Controls.Add(this.lb_slower);
            this.statuspanel.Controls.Add(this.lb_next);
            this.statuspanel.Controls.Add(this.lb_previous);
            this.statuspanel.Controls.Add(this.lb_Convert);
            this.statuspanel.Controls.Add(this.lb_time);
            this.statuspanel.Controls.Add(this.lb_list);
            this.statuspanel.Controls.Add(this.lb_play);
            this.statuspanel.Controls.Add(this.lb_vol);
            this.statuspanel.Controls.Add(this.lb_jietu);
            this.statuspanel.Controls.Add(this.lb_max);
            this.statuspanel.Controls.Add(this.pgb_vol);
            this.statuspanel.Controls.Add(this.lb_stop);
            this.statuspanel.Controls.Add(this.lb_openFile);
            this.statuspanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statuspanel.Location = new System.Drawing.Point(0, 670);
            this.statuspanel.Name = "statuspanel";
            this.statuspanel.Size = new System.Drawing.Size(1280, 50);
            this.statuspanel.TabIndex = 1;
            // 
            // playerPgb_time
            // 
            this.playerPgb_time.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.playerPgb_time.BackColor = System.Drawing.Color.Transparent;
            this.playerPgb_time.DM_BackColor = System.Drawing.Color.Gainsboro;
            this.playerPgb_time.DM_BlockColor = System.Drawing.Color.DeepSkyBlue;
            this.playerPgb_time.DM_BufferColor = System.Drawing.Color.Empty;
            this.playerPgb_time.DM_BufferValue = 0D;
            this.playerPgb_time.DM_DrawRound = true;
            this.playerPgb_time.Dm_OperationModel = VideoPlayer.PlayProgressBar.PlayerProgressBar.OperationModel.Slide;
            this.playerPgb_time.DM_RoundColor = System.Drawing.Color.WhiteSmoke;
            this.playerPgb_time.DM_RoundSize = 10;
            this.playerPgb_time.DM_RoundX = 6;
            this.playerPgb_time.DM_RoundY = 8;
            this.playerPgb_time.DM_Value = 0D;
            this.playerPgb_time.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.playerPgb_time.Location = new System.Drawing.Point(36, -2);
            this.playerPgb_time.MaxDM_Value = 1000D;
            this.playerPgb_time.Name = "playerPgb_time";
            this.playerPgb_time.Size = new System.Drawing.Size(1185, 26);
            this.playerPgb_time.TabIndex = 4;
            this.playerPgb_time.Click += new System.EventHandler(this.playerPgb_time_Click);
            this.playerPgb_time.MouseDown += new System.Windows.Forms.MouseEventHandler(this.playerPgb_time_MouseDown);
            this.playerPgb_time.MouseUp += new System.Windows.Forms.MouseEventHandler(this.playerPgb_time_MouseUp);
            // 
            // lb_admin
            // 
            this.lb_admin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_admin.BackColor = System.Drawing.Color.Transparent;
            this.lb_admin.DM_Color = System.Drawing.Color.White;
            this.lb_admin.DM_Font_Size = 13F;
            this.lb_admin.DM_Key = DMSkin.Controls.DMLabelKey.Font_Awesome_5_Free_Solid_900_user;
            this.lb_admin.DM_Text = "\uF007";
            this.lb_admin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_admin.Location = new System.Drawing.Point(986, 24);
            this.lb_admin.Name = "lb_admin";
            this.lb_admin.Size = new System.Drawing.Size(22, 22);
            this.lb_admin.TabIndex = 51;
            this.lb_admin.Text = "dmLabel1";
            this.lb_admin.Visible = false;
            this.lb_admin.Click += new System.EventHandler(this.lb_admin_Click);
            // 
            // lb_set
            // 
            this.lb_set.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_set.BackColor = System.Drawing.Color.Transparent;
            this.lb_set.DM_Color = System.Drawing.Color.White;
            this.lb_set.DM_Font_Size = 13F;
            this.lb_set.DM_Key = DMSkin.Controls.DMLabelKey.Font_Awesome_5_Free_Solid_900_setting;
            this.lb_set.DM_Text = "\uF013";
            this.lb_set.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_set.Location = new System.Drawing.Point(908, 24);
            this.lb_set.Name = "lb_set";
            this.lb_set.Size = new System.Drawing.Size(22, 22);
            this.lb_set.TabIndex = 50;
            this.lb_set.Text = "settingBtn";
            this.lb_set.Visible = false;
            this.lb_set.Click += new System.EventHandler(this.lb_set_Click);
            // 
            // lb_faster
            // 
            this.lb_faster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_faster.BackColor = System.Drawing.Color.Transparent;
            this.lb_faster.DM_Color = System.Drawing.Color.White;
            this.lb_faster.DM_Font_Size = 15F;
            this.lb_faster.DM_Key = DMSkin.Controls.DMLabelKey.media快进按钮x3;
            this.lb_faster.DM_Text = "\uF04E";
            this.lb_faster.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_faster.Location = new System.Drawing.Point(641, 23);
            this.lb_faster.Name = "lb_faster";
            this.lb_faster.Size = new System.Drawing.Size(25, 25);
            this.lb_faster.TabIndex = 49;
            this.lb_faster.Text = "dmLabel1";
            this.lb_faster.Click += new System.EventHandler(this.lb_faster_Click);
            this.lb_faster.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_MouseDown);
            this.lb_faster.MouseEnter += new System.EventHandler(this.btns_MouseEnter);
            this.lb_faster.MouseLeave += new System.EventHandler(this.btns_MouseLeave);
            this.lb_faster.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_MouseUp);
            // 
            // lb_slower
            // 
            this.lb_slower.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_slower.BackColor = System.Drawing.Color.Transparent;
            this.lb_slower.DM_Color = System.Drawing.Color.White;
            this.lb_slower.DM_Font_Size = 15F;
            this.lb_slower.DM_Key = DMSkin.Controls.DMLabelKey.media快退按钮x3;
            this.lb_slower.DM_Text = "\uF04A";
            this.lb_slower.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_slower.Location = new System.Drawing.Point(555, 23);
            this.lb_slower.Name = "lb_slower";
            this.lb_slower.Size = new System.Drawing.Size(25, 25);
            this.lb_slower.TabIndex = 48;
            this.lb_slower.Text = "dmLabel1";
            this.lb_slower.Click += new System.EventHandler(this.lb_slower_Click);
            this.lb_slower.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_MouseDown);
            this.lb_slower.MouseEnter += new System.EventHandler(this.btns_MouseEnter);
            this.lb_slower.MouseLeave += new System.EventHandler(this.btns_MouseLeave);
            this.lb_slower.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_MouseUp);
            // 
            // lb_next
            // 
            this.lb_next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_next.BackColor = System.Drawing.Color.Transparent;
            this.lb_next.DM_Color = System.Drawing.Color.White;
            this.lb_next.DM_Font_Size = 15F;
            this.lb_next.DM_Key = DMSkin.Controls.DMLabelKey.media下一页按钮x3;
            this.lb_next.DM_Text = "\uF051";
            this.lb_next.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_next.Location = new System.Drawing.Point(684, 23);
            this.lb_next.Name = "lb_next";
            this.lb_next.Size = new System.Drawing.Size(25, 25);
            this.lb_next.TabIndex = 47;
            this.lb_next.Text = "dmLabel1";
            this.lb_next.Visible = false;
            this.lb_next.Click += new System.EventHandler(this.lb_next_Click);
            this.lb_next.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_MouseDown);
            this.lb_next.MouseEnter += new System.EventHandler(this.btns_MouseEnter);
            this.lb_next.MouseLeave += new System.EventHandler(this.btns_MouseLeave);
            this.lb_next.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_MouseUp);
            // 
            // lb_previous
            // 
            this.lb_previous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_previous.BackColor = System.Drawing.Color.Transparent;
            this.lb_previous.DM_Color = System.Drawing.Color.White;
            this.lb_previous.DM_Font_Size = 15F;
            this.lb_previous.DM_Key = DMSkin.Controls.DMLabelKey.media上一页按钮x3;
            this.lb_previous.DM_Text = "\uF048";
            this.lb_previous.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_previous.Location = new System.Drawing.Point(512, 23);
            this.lb_previous.Name = "lb_previous";
            this.lb_previous.Size = new System.Drawing.Size(25, 25);
            this.lb_previous.TabIndex = 46;
            this.lb_previous.Text = "dmLabel1";
            this.lb_previous.Visible = false;
            this.lb_previous.Click += new System.EventHandler(this.lb_previous_Click);
            this.lb_previous.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_MouseDown);
            this.lb_previous.MouseEnter += new System.EventHandler(this.btns_MouseEnter);
            this.lb_previous.MouseLeave += new System.EventHandler(this.btns_MouseLeave);
            this.lb_previous.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_MouseUp);
            // 
            // lb_Convert
            // 
            this.lb_Convert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_Convert.BackColor = System.Drawing.Color.Transparent;
            this.lb_Convert.DM_Color = System.Drawing.Color.White;
            this.lb_Convert.DM_Font_Size = 13F;
            this.lb_Convert.DM_Key = DMSkin.Controls.DMLabelKey.Font_Awesome_5_Free_Solid_900_cog;
            this.lb_Convert.DM_Text = "\uF021";
            this.lb_Convert.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Convert.Location = new System.Drawing.Point(947, 24);
            this.lb_Convert.Name = "lb_Convert";
            this.lb_Convert.Size = new System.Drawing.Size(22, 22);
            this.lb_Convert.TabIndex = 45;
            this.lb_Convert.Text = "dmLabel1";
            this.lb_Convert.Visible = false;
            this.lb_Convert.Click += new System.EventHandler(this.lb_Convert_Click);
            this.lb_Convert.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_MouseDown);
            this.lb_Convert.MouseEnter += new System.EventHandler(this.btns_MouseEnter);
            this.lb_Convert.MouseLeave += new System.EventHandler(this.btns_MouseLeave);
            this.lb_Convert.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_MouseUp);
            // 
            // lb_time
            // 
            this.lb_time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_time.AutoSize = true;
            this.lb_time.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_time.ForeColor = System.Drawing.Color.White;
            this.lb_time.Location = new System.Drawing.Point(159, 26);
            this.lb_time.Name = "lb_time";
            this.lb_time.Size = new System.Drawing.Size(111, 15);
            this.lb_time.TabIndex = 43;
            this.lb_time.Text = "00:00 / 00:00";
            // 
            // lb_list
            // 
            this.lb_list.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_list.BackColor = System.Drawing.Color.Transparent;
            this.lb_list.DM_Color = System.Drawing.Color.White;
            this.lb_list.DM_Font_Size = 13F;
            this.lb_list.DM_Key = DMSkin.Controls.DMLabelKey.Font_Awesome_5_Solid_900_list_alt;
            this.lb_list.DM_Text = "\uF00B";
            this.lb_list.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_list.Location = new System.Drawing.Point(869, 24);
            this.lb_list.Name = "lb_list";
            this.lb_list.Size = new System.Drawing.Size(22, 22);
            this.lb_list.TabIndex = 35;
            this.lb_list.Text = "dmLabel1";
            this.lb_list.Visible = false;
            this.lb_list.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_MouseDown);
            this.lb_list.MouseEnter += new System.EventHandler(this.btns_MouseEnter);
            this.lb_list.MouseLeave += new System.EventHandler(this.btns_MouseLeave);
            this.lb_list.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_MouseUp);
            // 
            // lb_play
            // 
            this.lb_play.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_play.BackColor = System.Drawing.Color.Transparent;
            this.lb_play.DM_Color = System.Drawing.Color.White;
            this.lb_play.DM_Font_Size = 15F;
            this.lb_play.DM_Key = DMSkin.Controls.DMLabelKey.media播放;
            this.lb_play.DM_Text = "\uF04B";
            this.lb_play.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_play.Location = new System.Drawing.Point(602, 23);
            this.lb_play.Name = "lb_play";
            this.lb_play.Size = new System.Drawing.Size(25, 25);
            this.lb_play.TabIndex = 36;
            this.lb_play.Text = "dmLabel1";
            this.lb_play.Click += new System.EventHandler(this.lb_play_Click);
            this.lb_play.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_MouseDown);
            this.lb_play.MouseEnter += new System.EventHandler(this.btns_MouseEnter);
            this.lb_play.MouseLeave += new System.EventHandler(this.btns_MouseLeave);
            this.lb_play.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_MouseUp);
            // 
            // lb_vol
            // 
            this.lb_vol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_vol.BackColor = System.Drawing.Color.Transparent;
            this.lb_vol.DM_Color = System.Drawing.Color.White;
            this.lb_vol.DM_Font_Size = 15F;
            this.lb_vol.DM_Key = DMSkin.Controls.DMLabelKey.media音量大x3;
            this.lb_vol.DM_Text = "\uF028";
            this.lb_vol.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_vol.Location = new System.Drawing.Point(1017, 22);
            this.lb_vol.Name = "lb_vol";
            this.lb_vol.Size = new System.Drawing.Size(27, 23);
            this.lb_vol.TabIndex = 37;
            this.lb_vol.Text = "dmLabel1";
            // 
            // lb_jietu
            // 
            this.lb_jietu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_jietu.BackColor = System.Drawing.Color.Transparent;
            this.lb_jietu.DM_Color = System.Drawing.Color.White;
            this.lb_jietu.DM_Font_Size = 13F;
            this.lb_jietu.DM_Key = DMSkin.Controls.DMLabelKey.视频;
            this.lb_jietu.DM_Text = "\uF125";
            this.lb_jietu.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_jietu.Location = new System.Drawing.Point(1147, 22);
            this.lb_jietu.Name = "lb_jietu";
            this.lb_jietu.Size = new System.Drawing.Size(22, 22);
            this.lb_jietu.TabIndex = 38;
            this.lb_jietu.Text = "fullBtn";
            this.lb_jietu.Visible = false;
            this.lb_jietu.Click += new System.EventHandler(this.lb_jietu_Click);
            this.lb_jietu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_MouseDown);
            this.lb_jietu.MouseEnter += new System.EventHandler(this.btns_MouseEnter);
            this.lb_jietu.MouseLeave += new System.EventHandler(this.btns_MouseLeave);
            this.lb_jietu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_MouseUp);
            // 
            // lb_max
            // 
            this.lb_max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_max.BackColor = System.Drawing.Color.Transparent;
            this.lb_max.DM_Color = System.Drawing.Color.White;
            this.lb_max.DM_Font_Size = 13F;
            this.lb_max.DM_Key = DMSkin.Controls.DMLabelKey.video全屏;
            this.lb_max.DM_Text = "\uF065";
            this.lb_max.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_max.Location = new System.Drawing.Point(1186, 22);
            this.lb_max.Name = "lb_max";
            this.lb_max.Size = new System.Drawing.Size(22, 22);
            this.lb_max.TabIndex = 39;
            this.lb_max.Text = "fullBtn";
            this.lb_max.Click += new System.EventHandler(this.lb_max_Click);
            this.lb_max.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_MouseDown);
            this.lb_max.MouseEnter += new System.EventHandler(this.btns_MouseEnter);
            this.lb_max.MouseLeave += new System.EventHandler(this.btns_MouseLeave);
            this.lb_max.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_MouseUp);
            // 
            // pgb_vol
            // 
            this.pgb_vol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pgb_vol.BackColor = System.Drawing.Color.Transparent;
            this.pgb_vol.DM_BackColor = System.Drawing.Color.Gainsboro;
            this.pgb_vol.DM_BlockColor = System.Drawing.Color.DeepSkyBlue;
            this.pgb_vol.DM_BufferColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pgb_vol.DM_BufferValue = 0D;
            this.pgb_vol.DM_DrawRound = true;
            this.pgb_vol.Dm_OperationModel = VideoPlayer.PlayProgressBar.PlayerProgressBar.OperationModel.UpAndDown;
            this.pgb_vol.DM_RoundColor = System.Drawing.Color.White;
            this.pgb_vol.DM_RoundSize = 10;
            this.pgb_vol.DM_RoundX = 2;
            this.pgb_vol.DM_RoundY = 6;
            this.pgb_vol.DM_Value = 100D;
            this.pgb_vol.Location = new System.Drawing.Point(1050, 21);
            this.pgb_vol.Name = "pgb_vol";
            this.pgb_vol.Size = new System.Drawing.Size(80, 23);
            this.pgb_vol.TabIndex = 42;
            this.pgb_vol.Text = "dmProgressBar1";
            this.pgb_vol.Click += new System.EventHandler(this.pgb_vol_Click);
            this.pgb_vol.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pgb_vol_MouseDown);
            this.pgb_vol.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pgb_vol_MouseMove);
            this.pgb_vol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pgb_vol_MouseUp);
            // 
            // lb_stop
            // 
            this.lb_stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_stop.BackColor = System.Drawing.Color.Transparent;
            this.lb_stop.DM_Color = System.Drawing.Color.White;
            this.lb_stop.DM_Font_Size = 15F;
            this.lb_stop.DM_Key = DMSkin.Controls.DMLabelKey.媒体停止x3;
            this.lb_stop.DM_Text = "\uF04D";
            this.lb_stop.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_stop.Location = new System.Drawing.Point(103, 23);
            this.lb_stop.Name = "lb_stop";
            this.lb_stop.Size = new System.Drawing.Size(25, 25);
            this.lb_stop.TabIndex = 40;
            this.lb_stop.Text = "dmLabel1";
            this.lb_stop.Click += new System.EventHandler(this.lb_stop_Click);
            this.lb_stop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_MouseDown);
            this.lb_stop.MouseEnter += new System.EventHandler(this.btns_MouseEnter);
            this.lb_stop.MouseLeave += new System.EventHandler(this.btns_MouseLeave);
            this.lb_stop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_MouseUp);
            // 
            // lb_openFile
            // 
            this.lb_openFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_openFile.BackColor = System.Drawing.Color.Transparent;
            this.lb_openFile.DM_Color = System.Drawing.Color.White;
            this.lb_openFile.DM_Font_Size = 16F;
            this.lb_openFile.DM_Key = DMSkin.Controls.DMLabelKey.文件文件夹数据功能元素8;
            this.lb_openFile.DM_Text = "\uF052";
            this.lb_openFile.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_openFile.ForeColor = System.Drawing.Color.White;
            this.lb_openFile.Location = new System.Drawing.Point(59, 23);
            this.lb_openFile.Name = "lb_openFile";
            this.lb_openFile.Size = new System.Drawing.Size(25, 25);
            this.lb_openFile.TabIndex = 41;
            this.lb_openFile.Click += new System.EventHandler(this.lb_openFile_Click);
            this.lb_openFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_MouseDown);
            this.lb_openFile.MouseEnter += new System.EventHandler(this.btns_MouseEnter);
            this.lb_openFile.MouseLeave += new System.EventHandler(this.btns_MouseLeave);
            this.lb_openFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_MouseUp);
            // 
            // timerUI
            // 
            this.timerUI.Interval = 200;
            this.timerUI.Tick += new System.EventHandler(this.timerUI_Tick);
            // 
            // metroContextMenu1
            // 
            this.metroContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.播放toolStripMenuItem,
            this.打开视频ToolStripMenuItem,
            this.打开文件夹ToolStripMenuItem,
            this.打开视频位置ToolStripMenuItem,
            this.删除当前视频ToolStripMenuItem,
            this.清空视频列表ToolStripMenuItem});
            this.metroContextMenu1.Name = "metroContextMenu2";
            this.metroContextMenu1.Size = new System.Drawing.Size(149, 136);
            // 
            // 播放toolStripMenuItem
            // 
            this.播放toolStripMenuItem.Name = "播放toolStripMenuItem";
            this.播放toolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.播放toolStripMenuItem.Text = "播放";
            this.播放toolStripMenuItem.Click += new System.EventHandler(this.播放toolStripMenuItem_Click);
            // 
            // 打开视频ToolStripMenuItem
            // 
            this.打开视频ToolStripMenuItem.Name = "打开视频ToolStripMenuItem";
            this.打开视频ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.打开视频ToolStripMenuItem.Text = "打开视频";
            this.打开视频ToolStripMenuItem.Click += new System.EventHandler(this.打开视频ToolStripMenuItem_Click);
            // 
            // 打开文件夹ToolStripMenuItem
            // 
            this.打开文件夹ToolStripMenuItem.Name = "打开文件夹ToolStripMenuItem";
            this.打开文件夹ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.打开文件夹ToolStripMenuItem.Text = "打开文件夹";
            this.打开文件夹ToolStripMenuItem.Click += new System.EventHandler(this.打开文件夹ToolStripMenuItem_Click);
            // 
            // 打开视频位置ToolStripMenuItem
            // 
            this.打开视频位置ToolStripMenuItem.Name = "打开视频位置ToolStripMenuItem";
            this.打开视频位置ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.打开视频位置ToolStripMenuItem.Text = "打开视频位置";
            this.打开视频位置ToolStripMenuItem.Click += new System.EventHandler(this.打开视频位置ToolStripMenuItem_Click);
            // 
            // 删除当前视频ToolStripMenuItem
            // 
            this.删除当前视频ToolStripMenuItem.Name = "删除当前视频ToolStripMenuItem";
            this.删除当前视频ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.删除当前视频ToolStripMenuItem.Text = "删除当前视频";
            this.删除当前视频ToolStripMenuItem.Click += new System.EventHandler(this.删除当前视频ToolStripMenuItem_Click);
            // 
            // 清空视频列表ToolStripMenuItem
            // 
            this.清空视频列表ToolStripMenuItem.Name = "清空视频列表ToolStripMenuItem";
            this.清空视频列表ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.清空视频列表ToolStripMenuItem.Text = "清空视频列表";
            this.清空视频列表ToolStripMenuItem.Click += new System.EventHandler(this.清空视频列表ToolStripMenuItem_Click);
            // 
            // imageBoxScreen
            // 
            this.imageBoxScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageBoxScreen.Location = new System.Drawing.Point(0, 37);
            this.imageBoxScreen.Name = "imageBoxScreen";
            this.imageBoxScreen.Size = new System.Drawing.Size(1280, 634);
            this.imageBoxScreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imageBoxScreen.TabIndex = 6;
            this.imageBoxScreen.TabStop = false;
            this.imageBoxScreen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imageBoxScreen_MouseMove);
            // 
            // lbspd
            // 
            this.lbspd.AutoSize = true;
            this.lbspd.BackColor = System.Drawing.SystemColors.Control;
            this.lbspd.Location = new System.Drawing.Point(12, 43);
            this.lbspd.Name = "lbspd";
            this.lbspd.Size = new System.Drawing.Size(41, 12);
            this.lbspd.TabIndex = 7;
            this.lbspd.Text = "label1";
            this.lbspd.Visible = false;
            // 
            // lbfps
            // 
            this.lbfps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfps.AutoSize = true;
            this.lbfps.BackColor = System.Drawing.Color.Transparent;
            this.lbfps.Location = new System.Drawing.Point(1163, 53);
            this.lbfps.Name = "lbfps";
            this.lbfps.Size = new System.Drawing.Size(23, 12);
            this.lbfps.TabIndex = 8;
            this.lbfps.Text = "fps";
            this.lbfps.Visible = false;
            // 
            // lb_elt
            // 
            this.lb_elt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_elt.AutoSize = true;
            this.lb_elt.BackColor = System.Drawing.Color.Transparent;
            this.lb_elt.Location = new System.Drawing.Point(1163, 73);
            this.lb_elt.Name = "lb_elt";
            this.lb_elt.Size = new System.Drawing.Size(23, 12);
            this.lb_elt.TabIndex = 9;
            this.lb_elt.Text = "el:";
            this.lb_elt.Visible = false;
            // 
            // VideoPlayerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(1280, 720);
            this.Controls.Add(this.lb_elt);
            this.Controls.Add(this.lbfps);
            this.Controls.Add(this.lbspd);
            this.Controls.Add(this.imageBoxScreen);
            this.Controls.Add(this.statuspanel);
            this.Controls.Add(this.toppanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "VideoPlayerForm";
            this.Text = "VideoPlayer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VideoPlayerForm_FormClosing);
            this.Load += new System.EventHandler(this.VideoPlayer_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.VideoPlayer_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VideoPlayer_KeyDown);
            this.toppanel.ResumeLayout(false);
            this.toppanel.PerformLayout();
            this.statuspanel.ResumeLayout(false);
            this.statuspanel.PerformLayout();
            this.metroContextMenu1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxScreen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel toppanel;
        private System.Windows.Forms.Panel statuspanel;
        private System.Windows.Forms.Label titleLbl;
        private DMSkin.Controls.DMLabel lb_Convert;
        private System.Windows.Forms.Label lb_time;
        private DMSkin.Controls.DMLabel lb_list;
        private DMSkin.Controls.DMLabel lb_play;
        private DMSkin.Controls.DMLabel lb_vol;
        private DMSkin.Controls.DMLabel lb_jietu;
        private DMSkin.Controls.DMLabel lb_max;
        private PlayProgressBar.PlayerProgressBar pgb_vol;
        private DMSkin.Controls.DMLabel lb_stop;
        private DMSkin.Controls.DMLabel lb_openFile;
        private DMSkin.Controls.DMLabel lb_faster;
        private DMSkin.Controls.DMLabel lb_slower;
        private DMSkin.Controls.DMLabel lb_next;
        private DMSkin.Controls.DMLabel lb_previous;

        private System.Windows.Forms.Timer timerUI;

        private DMSkin.Metro.Controls.MetroContextMenu metroContextMenu1;
        private System.Windows.Forms.ToolStripMenuItem 播放toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开视频ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开文件夹ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除当前视频ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 清空视频列表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开视频位置ToolStripMenuItem;
        private DMSkin.Controls.DMLabel lb_set;
        private DMSkin.Controls.DMLabel lb_admin;
        private PlayProgressBar.PlayerProgressBar playerPgb_time;
        private System.Windows.Forms.Label labelcache;
        private DMSkin.Controls.DMButton btnmax;
        private DMSkin.Controls.DMButton btnclose;
        private DMSkin.Controls.DMButton btnmin;
        private System.Windows.Forms.PictureBox imageBoxScreen;
        private System.Windows.Forms.Label lbspd;
        private System.Windows.Forms.Label lbfps;
        private System.Windows.Forms.Label lb_elt;
    }
}
