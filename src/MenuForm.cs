/*
 * Shows a month calendar of days that have recordings, a timeline of one chosen day, and a tree of
 * picture records, and turns clicks on them into thumbnails, zoomed timelines, playback and saved
 * images. Load sets the current year and month, creates TFVideoFiles and calls RefreshDate, which
 * builds the day cells and wires double-clicks on days with recordings to DrawBmp. DrawBmp fills
 * todaylist and draws a full-day bar, and mouse-up on that bar either shows a one-record
 * thumbnail, starts GetNewTimeLine on a thread to zoom into the dragged span, or redraws the whole
 * day. A double-click picks a record and starts GetPlayData on a thread, which reads up to 180
 * records, decodes them and raises playEvent so that StartPlay opens the player on the UI thread.
 * The GlobalVar flags IsGettingVideo, IsMouseUpDoing and IsGettingNewTimeLine stop these paths
 * from overlapping, while dttodaystart, dttodaystop and totalsecs describe the span the bar
 * currently shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DMSkin;

namespace VideoPlayer
{
    public partial class MenuForm : Form
    {
        /// <summary>
        /// Screen position of the cursor at the last drag step, used to move the borderless window
        /// by the change since then.
        /// </summary>
        Point pt;
        /// <summary>
        /// Set to true once the form starts closing.
        /// </summary>
        private bool closingfFlag;
        /// <summary>
        /// Source of each day's record list; RefreshDate and DrawBmp call GetVideoNames on it with
        /// a year, month and day.
        /// </summary>
        TFVideoFiles tfvf;
        /// <summary>
        /// Year and month shown by the calendar, and the day last double-clicked; Load and
        /// ReLoadTFCard replace the year and month with today's.
        /// </summary>
        int CurYear = 2019, CurMonth = 7, CurDate = 1;
        /// <summary>
        /// Created in Load; thumbnails, playback and the show-player button all go through this one
        /// instance, so it must exist before the timeline is clicked.
        /// </summary>
        VideoPlayerForm player;
        /// <summary>
        /// Splits raw stream bytes into a list of VideoFrame; GetPlayData uses its return value as
        /// the audio bytes.
        /// </summary>
        VideoDecode vidAnalysis = new VideoDecode();
        /// <summary>
        /// True between a mouse press and release on the timeline; only the selection-rectangle
        /// drawing reads it.
        /// </summary>
        private bool mouseDown;
        /// <summary>
        /// Made on the first convert click and made again only after it has been disposed, so at
        /// most one converter window is open from here.
        /// </summary>
        ConverterForm converForm;
        /// <summary>
        /// Number of the block file that holds the record being read; computed from the record's
        /// byte offset plus a start block ID.
        /// </summary>
        private int fileIndex;
        /// <summary>
        /// Size in bytes of one data block file, 128 MiB = 134,217,728. A record's overall offset
        /// divided by it gives the block number, and the remainder gives the position inside that
        /// file; for example offset 300,000,000 gives block 2 plus the start ID and position
        /// 31,564,544.
        /// </summary>
        const int blockFileLength = 128 * 1024 * 1024;
        /// <summary>
        /// After a picture click, holds the whole block file that contains the picture.
        /// </summary>
        byte[] imageBindata = new byte[1024];
        byte[] videoBindata = new byte[1024];
        /// <summary>
        /// DrawBmp sets this to null; the click and playback paths read into local arrays of the
        /// same name, so they do not fill it.
        /// </summary>
        private byte[] videoData;
        /// <summary>
        /// Byte position of the current record inside its block file, always below blockFileLength.
        /// </summary>
        private int cur_file_offset;
        /// <summary>
        /// Records of the day last drawn by DrawBmp. It is null until a day is double-clicked,
        /// which is why mouse-up returns early on null, and the worker threads read it by index.
        /// </summary>
        List<stGxxbfs_Index_record> todaylist;
        /// <summary>
        /// Holds the same list object as todaylist, not a copy.
        /// </summary>
        List<stGxxbfs_Index_record> todaylist_tmp;
        /// <summary>
        /// Moving cursor while building the picture tree: LoadPicsList points it at a year node and
        /// each AddNodeByName call moves it one level down.
        /// </summary>
        TreeNode curTreeNode;
        /// <summary>
        /// Last picture decoded from the tree; clicks on the picture box do nothing while it is
        /// null, and the preview window opens with it.
        /// </summary>
        Bitmap imageforshow;
        /// <summary>
        /// Busy window shown while videos load or the card reloads; it is hidden by StartPlay, by
        /// the error paths and at the end of a reload.
        /// </summary>
        public FrmWaiting frmWaiting = new FrmWaiting();
        /// <summary>
        /// Kept so a second click brings the open preview forward instead of opening another one.
        /// </summary>
        ShowPicForm frmspic;//大图预览窗口
        //重新显示timeline
        Point startPoint;
        /// <summary>
        /// Like startPoint, taken with this.PointToClient, so both are in the form's client
        /// coordinates; only their horizontal difference decides between click, zoom and reset.
        /// </summary>
        Point endPoint;
        /// <summary>
        /// Start of the span the timeline shows: midnight after DrawBmp, or a later time after a
        /// zoom.
        /// </summary>
        private DateTime dttodaystart;
        /// <summary>
        /// End of the shown span; DrawBmp sets it to 23:59:59 of the chosen day.
        /// </summary>
        private DateTime dttodaystop;
        /// <summary>
        /// Length in seconds of the shown span, 86,399 for a full day; clicks scale the pointer
        /// position by it to find a second.
        /// </summary>
        private double totalsecs;
        /// <summary>
        /// Carries the decoded frames of up to 180 records read back to back, plus the audio bytes
        /// the decoder returned for them.
        /// </summary>
        public delegate void StartPlayVideoEventHandler(List<VideoFrame> secframelist, byte[] audiodata);
        /// <summary>
        /// Raised by GetPlayData on a worker thread, so any handler has to marshal to the UI thread
        /// as StartPlay does.
        /// </summary>
        public event StartPlayVideoEventHandler playEvent;

        /// <summary>
        /// Windows API that switches off file system redirection for a 32-bit process on 64-bit
        /// Windows; the pointer receives the old state for the revert call.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "Wow64DisableWow64FsRedirection", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool Wow64DisableWow64FsRedirection(ref IntPtr ptr);

        /// <summary>
        /// Restores the redirection state saved by the disable call.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "Wow64RevertWow64FsRedirection", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool Wow64RevertWow64FsRedirection(IntPtr ptr);

        #region FormMove

        /// <summary>
        /// Only builds the controls; calendar, tree and player are set up in Load.
        /// </summary>
        public MenuForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The start point is the cursor's screen position, so later moves measure from where the
        /// press happened.
        /// </summary>
        private void paneltop_MouseDown(object sender, MouseEventArgs e)
        {
            pt = System.Windows.Forms.Cursor.Position;
        }

        private void paneltop_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a drag with the left button moves the window.
            if (e.Button == MouseButtons.Left)
            {
                // Movement since the last event; for example a cursor going from (500,300) to
                // (510,295) moves the window 10 pixels right and 5 up.
                var offsetX = System.Windows.Forms.Cursor.Position.X - pt.X;
                var offsetY = System.Windows.Forms.Cursor.Position.Y - pt.Y;
                this.Location = new Point(this.Location.X + offsetX, this.Location.Y + offsetY);
                // The baseline moves with the window, so each event applies only the new movement.
                pt = System.Windows.Forms.Cursor.Position;
            }
        }

        #endregion

        /// <summary>
        /// Disposes the player, converter and busy windows when they exist, then ends the whole
        /// application rather than just this form.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            if (player != null)
            {
                player.Dispose();
            }

            if (converForm != null)
            {
                converForm.Dispose();
            }

            if (frmWaiting!=null)
            {
                frmWaiting.Dispose();
            }
            Application.Exit();
        }

        /// <summary>
        /// The order matters: year and month come first because RefreshDate draws them, tfvf must
        /// exist before RefreshDate asks it for each day's records, and the player must exist
        /// before the timeline is used.
        /// </summary>
        private void MenuForm_Load(object sender, EventArgs e)
        {
            CurYear = System.DateTime.Now.Year;
            CurMonth = System.DateTime.Now.Month;

            txt_year.Text = CurYear.ToString();
            txt_month.Text = CurMonth.ToString();
            tfvf = new TFVideoFiles();
            RefreshDate(CurYear, CurMonth);
            player = new VideoPlayerForm();
            // The picture tree is built once here from GlobalVar.picRecordList, so that list has
            // to be filled before the form loads.
            LoadPicsList(GlobalVar.picRecordList);
            // OwnerDrawText makes the tree raise DrawNode for each node's text, which
            // treeViewPics_DrawNode paints with its own colours.
            this.treeViewPics.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.treeViewPics.DrawNode += this.treeViewPics_DrawNode;
            // Connects GetPlayData's event to StartPlay, which shows the player and starts
            // playback.
            this.playEvent += new StartPlayVideoEventHandler(StartPlay);    //播放视频事件

            this.toolTip1.SetToolTip(this.lb_reload, "Reload TF card");
            this.toolTip1.SetToolTip(this.lb_Convert, "Convert to MP4 and export");
            this.toolTip1.SetToolTip(this.lb_PreYear, "Previous year");
            this.toolTip1.SetToolTip(this.lb_NextYear, "Next year");
            this.toolTip1.SetToolTip(this.lb_PreMonth, "Previous month");
            this.toolTip1.SetToolTip(this.lb_NextMonth, "Next month");
            this.toolTip1.SetToolTip(this.txt_year, "You can input the year");
            this.toolTip1.SetToolTip(this.txt_month, "You can input the month");
            this.toolTip1.SetToolTip(this.lb_splayer, "Show video player");

            // Every "1.0." in the product version becomes "1.", so a version beginning 1.0.x shows
            // as 1.x.
            this.titleLbl.Text = "IXNOZA Video Player v" + Application.ProductVersion.Replace("1.0.", "1.");
        }

        /// <summary>
        /// Called from the playback worker thread. An empty frame list does nothing, and the busy
        /// window then stays as it is.
        /// </summary>
        private void StartPlay(List<VideoFrame> secframelist, byte[] audiodata)
        {
            if (secframelist.Count<1)
            {
                return;
            }
            // The player and busy windows are UI controls, so the work runs on the UI thread;
            // Invoke makes the worker wait until it is done.
            this.Invoke(new Action(() =>
            {
                frmWaiting.Hide();
                player.StartPosition = FormStartPosition.CenterScreen;
                player.Show();
                player.OpenAndPlay(secframelist, audiodata);
            }));           
        }

        /// <summary>
        /// 1900 is the lowest year, the same lower bound that Enter in the text boxes and the
        /// previous-month wrap use.
        /// </summary>
        private void lb_PreYear_Click(object sender, EventArgs e)
        {
            if (CurYear<=1900)
            {
                return;
            }
            CurYear--;
            txt_year.Text = CurYear.ToString();
            lb_PreYear.Focus();
            RefreshDate(CurYear, CurMonth);
        }

        private void lb_NextYear_Click(object sender, EventArgs e)
        {
            // 2100 is the highest year, matching the text box check and the next-month wrap.
            if (CurYear >= 2100)
            {
                return;
            }
            CurYear++;
            txt_year.Text = CurYear.ToString();
            lb_NextYear.Focus();
            RefreshDate(CurYear, CurMonth);
        }

        /// <summary>
        /// Steps back one month and wraps to December of the year before, so January 2020 becomes
        /// December 2019.
        /// </summary>
        private void lb_PreMonth_Click(object sender, EventArgs e)
        {
            CurMonth--;
            if (CurMonth == 0)
            {
                if (CurYear == 1900)
                {
                    // January 1900 is the lowest month, so the step is undone and the calendar is
                    // not redrawn.
                    CurMonth++;
                    return;
                }
                else
                {
                    CurMonth = 12;
                    CurYear--;
                }

            }

            txt_year.Text = CurYear.ToString();
            txt_month.Text = CurMonth.ToString();
            lb_PreMonth.Focus();
            RefreshDate(CurYear, CurMonth);
        }

        private void lb_NextMonth_Click(object sender, EventArgs e)
        {
            // Steps forward one month and wraps to January of the next year, so December 2019
            // becomes January 2020.
            CurMonth++;
            if (CurMonth == 13)
            {
                if (CurYear == 2100)
                {
                    // December 2100 is the highest month, so the step is undone and nothing is
                    // redrawn.
                    CurMonth--;
                    return;
                }
                else
                {
                    CurMonth = 1;
                    CurYear++;
                }

            }
            txt_year.Text = CurYear.ToString();
            txt_month.Text = CurMonth.ToString();
            lb_NextMonth.Focus();
            RefreshDate(CurYear, CurMonth);
        }

        private void btn_min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Hover colour for the four arrow labels that share these handlers.
        /// </summary>
        private void btns_MouseEnter(object sender, EventArgs e)
        {
            (sender as DMSkin.Controls.DMLabel).DM_Color = Color.DeepSkyBlue;
        }

        /// <summary>
        /// Restores the arrow's normal colour and a transparent background when the pointer leaves.
        /// </summary>
        private void btns_MouseLeave(object sender, EventArgs e)
        {
            var btn = sender as DMSkin.Controls.DMLabel;
            btn.DM_Color = Color.Black;
            btn.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Colour shown while an arrow is pressed; MouseEnter or MouseLeave sets it again.
        /// </summary>
        private void btns_Mousedown(object sender, EventArgs e)
        {
            (sender as DMSkin.Controls.DMLabel).DM_Color = SystemColors.Control;
        }

        /// <summary>
        /// Enter applies both boxes at once. The year is checked first, so an out-of-range year
        /// such as 1899 is put back and the month is not checked at all, and a month outside 1 to
        /// 12 is put back the same way. Text that is not a whole number, including an empty box,
        /// makes Convert.ToInt32 throw, and the catch puts both boxes back.
        /// </summary>
        private void txt_KeysEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (Convert.ToInt32(txt_year.Text) > 2100 || Convert.ToInt32(txt_year.Text) < 1900)
                    {
                        txt_year.Text = CurYear.ToString();
                        return;
                    }
                    if (Convert.ToInt32(txt_month.Text) > 12 || Convert.ToInt32(txt_month.Text) < 1)
                    {
                        txt_month.Text = CurMonth.ToString();
                        return;
                    }
                    CurYear = Convert.ToInt32(txt_year.Text);
                    CurMonth = Convert.ToInt32(txt_month.Text);
                    RefreshDate(CurYear, CurMonth);
                }
                catch
                {
                    txt_year.Text = CurYear.ToString();
                    txt_month.Text = CurMonth.ToString();
                }
                // Only reached after a successful refresh or a caught parse error; the range
                // checks above return before it.
                lb_NextMonth.Focus();
            }

        }

        /// <summary>
        /// Empty handler for a label that the designer hides.
        /// </summary>
        private void lb_test_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 刷新日期本月显示
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        private void RefreshDate(int year, int month)
        {
            // The panel is hidden while the old cells are removed and the new ones are added, and
            // shown again at the end.
            panelBack.Visible = false;
            panelBack.Controls.Clear();
            //本月1号星期
            int _date1weekday = CaculateWeekDay(year, month, 1);
            //从星期几开始添加
            int _srtartindex = 1;
            // Number of days in the month; a month outside 1 to 12 would give 0 and leave every
            // cell blank.
            int _daystoMonth = GetDaysByMonth(year, month);
            // Each column is one seventh of the form width, for example 1281 / 7 = 183, and each
            // cell is made one pixel wider and taller so that neighbouring borders overlap.
            int _uiWidth = this.Width / 7;
            int _uiHeight = 30;
            // Six rows of seven cells, 42 in all, are enough for any month. June 2019 starts on a
            // Saturday (weekday 6), so five blank cells come first, days 1 to 30 fill rows 0 to 4,
            // and row 5 is all blank.
            for (int j = 0; j < 6; j++)
            {
                for (int i = 0; i < 7; i++)
                {
                    ucDate ucd = new ucDate(new Size(_uiWidth+1, _uiHeight+1));
                    this.panelBack.Controls.Add(ucd);
                    ucd.BackColor = Color.Transparent;
                    //当前月1号之前及月末之后不显示
                    if ((j == 0 && i < _date1weekday - 1) || _srtartindex > _daystoMonth)
                    {
                        // Date 0 marks a blank cell; it gets no year, month or records.
                        ucd.Date = 0;

                    }
                    else
                    {
                        ucd.Date = _srtartindex;
                        ucd.Year = year;
                        ucd.Month = month;
                        if (tfvf != null)
                        {
                            // Each filled day asks for its own record list, so one RefreshDate
                            // makes one GetVideoNames call per day in the month.
                            ucd.todayVideos = tfvf.GetVideoNames(year, month, _srtartindex);
                        }
                        ucd.IFVideoFiles = ucd.todayVideos.Count > 0;
                        // The day counter only moves on filled cells, so after the last day every
                        // remaining cell falls into the blank branch.
                        _srtartindex++;
                    }
                    // Cells start one pixel left of their column so that borders overlap. Column 0
                    // would start at -1, so it is clamped to 0 and made one pixel narrower to keep
                    // its right edge; with a column width of 183, column 1 starts at 182.
                    int k = _uiWidth * i - 1;
                    if (k <= 0)
                    {
                        k = 0;
                        ucd.Width -= 1;
                    }
                    ucd.Location = new Point(k, j * _uiHeight);
                    ucd.Name = "ucd" + ucd.Date;
                    ucd.TabIndex = 0;
                    // WeekDay runs from 1 (Monday) to 7 (Sunday), the same numbering
                    // CaculateWeekDay returns.
                    ucd.WeekDay = i + 1;    //索引从0开始
                    // Only days that have records respond to a double-click.
                    if (ucd.IFVideoFiles)
                    {
                        ucd.doubleClickEvent += new ucDate.UcDateOnDoubleClickEventHandler(OnUcDoubleClick);
                    }
                }

            }
            panelBack.Visible = true;

        }

        /// <summary>
        /// 判断选中的日期文件名
        /// </summary>
        /// <param name="ucd">日</param>
        /// <param name="videoname">文件名</param>
        /// <returns></returns>
        private bool IfVideosDate(ucDate ucd, string videoname)
        {
            return false;
        }


        /// <summary>
        /// 日期双击调用
        /// </summary>
        /// <param name="ucd"></param>
        /// <param name="_date"></param>
        private void OnUcDoubleClick(ucDate ucd, int _date)
        {
            // The day is stored so that a leftward drag on the timeline can redraw the same day
            // later.
            CurDate = _date;
            DrawBmp(CurDate);
        }
        /// <summary>
        /// 画时间条
        /// </summary>
        private void DrawBmp(int _date)
        {
            // The bar bitmap matches the picture box's client area, so one bitmap column is one
            // screen pixel.
            Bitmap tmpBmp = new Bitmap(pcb_datev.ClientRectangle.Width, pcb_datev.ClientRectangle.Height);
            Graphics g = Graphics.FromImage(tmpBmp);
            Pen pen = new Pen(Color.DimGray, 2);
            int width = pcb_datev.ClientRectangle.Width;
            int height = pcb_datev.ClientRectangle.Height;
            Brush brush = new SolidBrush(Color.DeepSkyBlue);
            videoData = null;
            // One slot per pixel column; a 1 means at least one record falls in that column's
            // share of the day.
            int[] uis = new int[width];

            // Timestamp of midnight for the chosen day, built from a "yyyy-MM-dd 00:00:00" string,
            // so day 5 of July 2019 gives "2019-07-05 00:00:00". It uses the year and month now
            // shown in the calendar.
            int _timespanday = GlobalVar.ConvertDateTimeInt(DateTime.Parse(CurYear.ToString() + "-" + CurMonth.ToString("d2") + "-" + _date.ToString("d2") + " 00:00:00"));

            // The list is fetched again on every draw and then used by the click, zoom and
            // playback paths.
            todaylist = tfvf.GetVideoNames(CurYear, CurMonth, _date);
            todaylist_tmp = todaylist;
            for (int i = 0; i < todaylist.Count; i++)
            {
                //确定日期在频谱内的位置
                int index = (int)(((double)todaylist[i].u32TimeStamp - (double)_timespanday) / 86400 * width);
                // A record dated before the chosen day gives a negative column, so it is logged
                // and skipped.
                if (index < 0)
                {
                    GlobalVar.log.log("错误:视频日期解析出现问题，日期" + _timespanday + "实际日期" + todaylist[i].u32TimeStamp);
                    continue;
                }
                // A record at or past the end of the day is drawn in the last column.
                if (index >= uis.Length)
                {
                    index = uis.Length - 1;
                }
                uis[index] = 1;
            }

            for (int i = 0; i < uis.Length; i++)
            {
                if (uis[i] == 1)
                {
                    // Each marked column becomes a one-pixel stripe 50 pixels tall, the height the
                    // picture box has.
                    g.FillRectangle(brush, i, 0, 1, 50);
                }
            }

            // Hour ticks and labels are drawn over the stripes.
            drawTimeLine(ref tmpBmp, g);
            g.Dispose();
            pcb_datev.Image = tmpBmp;
            // Resets the shown span to the whole day, from midnight to 23:59:59, so later clicks
            // map across 86,399 seconds.
            dttodaystart = GlobalVar.GetDateTime(_timespanday);
            dttodaystop = GlobalVar.GetDateTime(_timespanday + 86400 - 1);
        }

        /// <summary>
        /// 在截取的图像上绘制24小时时间线
        /// </summary>
        /// <param name="bmp">图像</param>
        /// <param name="g">绘图类</param>
        private void drawTimeLine(ref Bitmap bmp, Graphics g)
        {
            // Pixels per hour and per ten minutes; a 1,273-pixel bar gives about 53.0 and 8.8.
            double width_hour = bmp.Width / 24.0;
            double width_minutes = width_hour / 6.0;

            Pen pen = new Pen(Color.DimGray, 2);
            Font timeFont = new Font("Calibri", 12F, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.White);

            // Tick heights in pixels: 10 on each hour, 8 on half hours and 5 on the other
            // ten-minute marks.
            int nminutes = 10;
            int nminutes_s = nminutes / 2;
            int nminutes_3 = nminutes - 2;
            for (int i = 0; i < 24; i++)
            {

                g.DrawLine(pen, new Point((int)(i * width_hour), 0), new Point((int)(i * width_hour), nminutes));
                for (int j = 1; j < 6; j++)
                {
                    // The third ten-minute mark in an hour is the half hour, so it gets the longer
                    // tick.
                    if (j == 3)
                    {
                        g.DrawLine(pen, new Point((int)((i * width_hour) + j * width_minutes), 0), new Point((int)((i * width_hour) + j * width_minutes), nminutes_3));
                    }
                    else
                    {
                        g.DrawLine(pen, new Point((int)((i * width_hour) + j * width_minutes), 0), new Point((int)((i * width_hour) + j * width_minutes), nminutes_s));
                    }

                }

                // The label for hour 00 sits at x 0 so it is not cut off; the others start 10
                // pixels left of their tick.
                if (i == 0)
                {
                    g.DrawString(i.ToString("d2"), timeFont, brush, 0, 12);
                }
                else
                {
                    g.DrawString(i.ToString("d2"), timeFont, brush, (int)(i * width_hour) - 10, 12);
                }

            }
        }
        /// <summary>
        /// 在截取的图像上绘制选中时间段的时间线
        /// </summary>
        /// <param name="bmp">图像</param>
        /// <param name="g">绘图类</param>
        private void drawTimeLine(ref Bitmap bmp, Graphics g, DateTime dtstart, DateTime dtstop)
        {
            // Pixels per second over the chosen span; two hours (7,200 s) on 1,273 pixels gives
            // about 0.18.
            TimeSpan ts =  dtstop - dtstart;
            double width_second = bmp.Width / ts.TotalSeconds;

            Pen pen = new Pen(Color.DimGray, 2);
            Font minuteFont = new Font("Calibri", 10F, FontStyle.Bold);
            Font timeFont = new Font("Calibri", 12F, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.White);

            int _ticklength = 10;
            TimeSpan _dtevery = new TimeSpan(0);
            TimeSpan _dtonesecond = new TimeSpan(1 * TimeSpan.TicksPerSecond);
            // Spans over 180 minutes get a tick only every ten minutes; shorter spans get one
            // every minute. Both loops step through the span one second at a time and draw only at
            // second 0.
            if (ts.TotalMinutes > 180)
            {
                for (int i = 0; i < ts.TotalSeconds; i++)
                {
                    // The tick height also decides the label, because only heights 10 and 8 get an
                    // HH:mm text.
                    _ticklength = GetTickLength(dtstart + _dtevery);
                    if ((dtstart + _dtevery).Minute % 10 == 0)
                    {
                        if ((dtstart + _dtevery).Second == 0)
                        {
                            g.DrawLine(pen, new Point((int)((i) * width_second), 0), new Point((int)((i) * width_second), _ticklength));
                            // Tick lengths 10 and 8 come from GetTickLength and mean full and
                            // half hours. Only those ticks get an HH:mm label.
                            if (_ticklength == 10 || _ticklength == 8)
                            {
                                if (i == 0)
                                {
                                    g.DrawString((dtstart + _dtevery).ToString("HH:mm"), timeFont, brush, 0, 12);
                                }
                                else
                                {
                                    g.DrawString((dtstart + _dtevery).ToString("HH:mm"), timeFont, brush, (int)((i) * width_second - 20), 12);
                                }
                            }
                        }
                    }
                    // Moves on by one second, keeping the offset in step with i.
                    _dtevery = _dtevery.Add(_dtonesecond);
                }
            }
            else
            {
                // Spans of 180 minutes or less get a tick on every whole minute.
                for (int i = 0; i < ts.TotalSeconds; i++)
                {
                    _ticklength = GetTickLength(dtstart + _dtevery);
                    if ((dtstart + _dtevery).Second == 0)
                    {
                        g.DrawLine(pen, new Point((int)((i) * width_second), 0), new Point((int)((i) * width_second), _ticklength));
                        if(_ticklength == 10 || _ticklength == 8)
                        {
                            if (i == 0)
                            {
                                g.DrawString((dtstart + _dtevery).ToString("HH:mm"), timeFont, brush, 0, 12);
                            }
                            else
                            {
                                g.DrawString((dtstart + _dtevery).ToString("HH:mm"), timeFont, brush, (int)((i ) * width_second - 20), 12);
                            }

                        }
                        
                        // Plain minute ticks get a two-digit minute number in a smaller font, but
                        // only when the span is 80 minutes or less.
                        if (_ticklength == 5 && ts.TotalMinutes <= (80))
                        {
                            if(i == 0)
                            {
                                g.DrawString((dtstart + _dtevery).Minute.ToString("d2"), minuteFont, brush, 0,5);
                            }
                            else
                            {
                                g.DrawString((dtstart + _dtevery).Minute.ToString("d2"), minuteFont, brush, (int)((i) * width_second - 8), 5);
                            }
                        }
                    }
                    _dtevery = _dtevery.Add(_dtonesecond);
                }
            }
        }

        /// <summary>
        /// Returns 10 on the hour, 8 at half past and 5 otherwise; both drawTimeLine methods test
        /// these exact numbers to choose labels, so changing one means changing those tests too.
        /// </summary>
        private int GetTickLength(DateTime dt)
        {
            if (dt.Minute == 0)
            {
                return 10;
            }
            else if (dt.Minute == 30)
            {
                return 8;
            }
            else
            {
                return 5;
            }
        }

        /// <summary>
        /// Builds a five-level tree per record: year, month, day, hour, and the full timestamp. For
        /// example 2019-07-05 14:03:22 becomes 2019 &gt; 07 &gt; 05 &gt; 14 &gt; "2019-07-05
        /// 14:03:22", and the last text is what a leaf click parses back into a time. An empty list
        /// adds nothing.
        /// </summary>
        private void LoadPicsList(List<stGxxbfs_Index_record> piclist)
        {
            TreeNode treeNode;
            for (int i = 0; i < piclist.Count; i++)
            {
                treeNode = new TreeNode(piclist[i].dttag.Year.ToString("d4"));
                treeNode.Name = piclist[i].dttag.Year.ToString("d4");
                // Nodes are keyed by Name, so each year appears once however many records share
                // it.
                if (!this.treeViewPics.Nodes.ContainsKey(treeNode.Name))
                {
                    this.treeViewPics.Nodes.Add(treeNode);
                    curTreeNode = treeNode;
                }
                else
                {
                    curTreeNode = this.treeViewPics.Nodes[treeNode.Name];
                }

                string[] datenames = new string[]{
                piclist[i].dttag.Month.ToString("d2"),
                piclist[i].dttag.Day.ToString("d2"),
                piclist[i].dttag.Hour.ToString("d2"),
                piclist[i].dttag.ToString("yyyy-MM-dd HH:mm:ss")
                };
                // Walks or extends the path below the year node, starting with the month.
                AddNodeByName(datenames, 0);
            }

        }

        /// <summary>
        /// 按照index所示增加节点
        /// </summary>
        /// <param name="name">多级节点，名字</param>
        /// <param name="index">索引</param>
        private void AddNodeByName(string[] name, int index)
        {
            // Finds or creates the child named name[index] under curTreeNode, moves the cursor to
            // it and repeats with the next name until the last one. Existing nodes are reused, so
            // two records with the same timestamp end at one leaf.
            TreeNode treeNode;
            treeNode = new TreeNode(name[index]);
            treeNode.Name = name[index];
            if (!this.curTreeNode.Nodes.ContainsKey(treeNode.Name))
            {
                this.curTreeNode.Nodes.Add(treeNode);
                curTreeNode = treeNode;
                if (index < name.Length - 1)
                {

                    index++;
                    AddNodeByName(name, index);
                }
                else
                {
                    return;
                }
            }
            else
            {
                curTreeNode = this.curTreeNode.Nodes[treeNode.Name];
                if (index < name.Length - 1)
                {
                    index++;
                    AddNodeByName(name, index);
                }
                else
                {
                    return;
                }
            }

        }

        //添加根节点
        private void AddRootNode(string nodeName)
        {
            // Null or empty names are skipped; others are added as roots with surrounding spaces
            // removed.
            if (string.IsNullOrEmpty(nodeName))
            {
                return;
            }
            this.treeViewPics.Nodes.Add(nodeName.Trim());
        }

        //添加子节点
        private void AddSonNode(string nodeName)
        {
            // The check runs on the trimmed text, so a name of only spaces is skipped.
            if (string.IsNullOrEmpty(nodeName.Trim()))
            {
                return;
            }
            if (this.treeViewPics.SelectedNode == null)
            {
                return;
            }
            this.treeViewPics.SelectedNode.Nodes.Add(nodeName.Trim());
        }

        //删除节点
        private void DeleteNode(string nodeName)
        {
            // Removes whatever node is selected, together with its children; nothing happens when
            // none is selected.
            if (this.treeViewPics.SelectedNode == null)
            {
                return;
            }
            this.treeViewPics.SelectedNode.Remove();
        }

        //选中节点显示属性
        private void treeViewPics_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Selected nodes are painted by hand with a blue background and white text. All others
            // are painted the same way in the tree's own background and text colours.
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                //背景色：蓝色       
                System.Drawing.Rectangle rect = e.Node.Bounds;
                e.Graphics.FillRectangle(System.Drawing.Brushes.DeepSkyBlue, rect);

                //字体        
                Font font = e.Node.NodeFont;
                if (font == null)
                    font = ((TreeView)sender).Font;

                //绘制字体      
                e.Graphics.DrawString(e.Node.Text, font, System.Drawing.Brushes.White, System.Drawing.Rectangle.Inflate(e.Bounds, 2, 0));
            }
            else
            {
                TreeView tree = (TreeView)sender;
                // The brushes are built from the tree's own colours on each paint and released at
                // the end of the block.
                using (SolidBrush back = new SolidBrush(tree.BackColor), fore = new SolidBrush(tree.ForeColor))
                {
                    e.Graphics.FillRectangle(back, e.Node.Bounds);
                    e.Graphics.DrawString(e.Node.Text, e.Node.NodeFont ?? tree.Font, fore, Rectangle.Inflate(e.Bounds, 2, 0));
                }
            }

            // If a node has focus, draw the focus rectangle,
            // 1 pixel narrower and 1 pixel shorter than the node bounds.
            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                using (Pen focusPen = new Pen(Color.Black))
                {
                    focusPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    Rectangle focusBounds = e.Node.Bounds;
                    focusBounds.Size = new Size(focusBounds.Width - 1,
                        focusBounds.Height - 1);
                    e.Graphics.DrawRectangle(focusPen, focusBounds);
                }
            }
        }
        /// <summary>
        /// 点击节点获取时间，解析图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewPics_MouseDown(object sender, MouseEventArgs e)
        {

            // Only the left button selects a node, and the node under the pointer is selected even
            // if it is not a leaf.
            if (e.Button == MouseButtons.Left)
            {
                Point ptLocation = new Point(e.X, e.Y);
                TreeNode tn = treeViewPics.GetNodeAt(ptLocation);
                if (tn != null)
                {
                    treeViewPics.SelectedNode = tn;
                    // Level 4 is the leaf whose text is the full "yyyy-MM-dd HH:mm:ss" time, so
                    // DateTime.Parse gets it back exactly.
                    if (tn.Level == 4)
                    {
                        DateTime dt = DateTime.Parse(tn.Text);
                        SetImagethum(dt);
                    }
                }

            }
        }
        /// <summary>
        /// 根据时间在索引表中找到记录
        /// </summary>
        /// <param name="dt"></param>
        private void SetImagethum(DateTime dt)
        {
            // Turns the clicked time into the timestamp form used by the records, then looks
            // through the picture list for an equal timestamp; with no match nothing changes.
            int timestamp = GlobalVar.ConvertDateTimeInt(dt);
            stGxxbfs_Index_record gxrd;
            for (int i = 0; i < GlobalVar.picRecordList.Count; i++)
            {
                if (GlobalVar.picRecordList[i].u32TimeStamp == timestamp)
                {
                    //根据行确定文件头及文件偏移
                    try
                    {
                        gxrd = GlobalVar.picRecordList[i];
                        // Block file number and position inside it; for example offset 200,000,000
                        // gives block 1 plus the picture start block and position 65,782,272.
                        fileIndex = (int)(gxrd.u64StreamDataOffset / (blockFileLength)) + GlobalVar.fss.rootf.i32PicDatStartBlockID;
                        cur_file_offset = (int)((gxrd.u64StreamDataOffset) % blockFileLength);
                        //根据文件编号获取文件路径
                        GlobalVar.imageFileUrl = GlobalVar.imageFileUrl_h + fileIndex.ToString("D6");
                        if (GlobalVar.imageFileUrl != GlobalVar.imageFileUrl_tmp)
                        {
                            GlobalVar.imageFileUrl_tmp = GlobalVar.imageFileUrl;
                        }
                        #region//直接读取整个FILE内容
                        // Reads the whole block file, up to 128 MiB, and then cuts out the
                        // record's bytes from cur_file_offset for i32StreamDataLength bytes.
                        imageBindata = File.ReadAllBytes(GlobalVar.imageFileUrl);
                        //根据文件偏移及块位置读取文件
                        GlobalVar.ImageData = GlobalVar.BytesSpliter(imageBindata, cur_file_offset, gxrd.i32StreamDataLength);
                        #endregion
                        //转换为图片显示
                        System.IO.MemoryStream ms = new System.IO.MemoryStream(GlobalVar.ImageData, 0, GlobalVar.ImageData.Length);
                        // The decoded picture is kept in imageforshow so that the preview window
                        // can use it.
                        imageforshow = new Bitmap(ms);
                        imgbpic.Image = imageforshow;
                        ms.Dispose();

                    }
                    catch (Exception ec)
                    {
                        // On failure the picture box keeps its earlier image, and
                        // GlobalVar.ImageData may already hold the new bytes.
                        GlobalVar.log.log(ec.Message + "\r\n" + ec.StackTrace);
                        MessageBox.Show("Decoding image failed, image data may be incomplete!", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    }
                    // The search stops at the first matching record, whether it decoded or not.
                    break;
                }
            }
        }

        private Bitmap GetVideoFrame(stGxxbfs_Index_record videoname)
        {
            using (Bitmap bm = new Bitmap(400, 300))
            {
                return bm;
            }
        }

        /// <summary>
        /// Days in a month, with February depending on IfLeapYear; February 2020 gives 29, and a
        /// month outside 1 to 12 gives 0.
        /// </summary>
        private int GetDaysByMonth(int year, int month)
        {
            int _days = 0;
            switch (month)
            {
                case 1:
                    _days = 31;
                    break;
                case 2:
                    if (IfLeapYear(year))
                    {
                        _days = 29;
                    }
                    else
                    {
                        _days = 28;
                    }
                    break;
                case 3:
                    _days = 31;
                    break;
                case 4:
                    _days = 30;
                    break;
                case 5:
                    _days = 31;
                    break;
                case 6:
                    _days = 30;
                    break;
                case 7:
                    _days = 31;
                    break;
                case 8:
                    _days = 31;
                    break;
                case 9:
                    _days = 30;
                    break;
                case 10:
                    _days = 31;
                    break;
                case 11:
                    _days = 30;
                    break;
                case 12:
                    _days = 31;
                    break;
                default:
                    break;
            }
            return _days;
        }
        /// <summary>
        /// Gregorian rule: 2024 and 2000 are leap years, 1900 is not.
        /// </summary>
        private bool IfLeapYear(int year)
        {

            bool _isLeapYear = false;
            //逢4年且不逢百年，或者逢400年视为闰年
            if ((year % 4 == 0 && year % 100 != 0) || year % 400 == 0)
            {
                _isLeapYear = true;
            }
            return _isLeapYear;
        }

        /// <summary> 
        /// 两个世纪零年的基姆拉尔森计算公式 
        /// 该公式引用公元1752年9月2日（星期三）前一天的那次“世纪大调整”。将公元1752年9月2日之前的日期作为格里历时期，必须引用“儒略历”。 
        /// 1700年3月1日在格里历中是星期三，而在儒略历中是星期五 
        /// 因此，在世纪零年上也作出了调整。 
        /// 儒略日历世纪零年1 pm = (d + 2m + 3(m + 1) / 5 + y + y / 4 - 5) % 7 
        /// 格里历世纪零年1 am = (d + 2m + 3(m + 1) / 5 + y + y / 4 - y / 100 + y / 400 + 1) % 7 
        /// </summary> 
        /// <param name="y">年</param> 
        /// <param name="m">月</param> 
        /// <param name="d">日</param> 
        /// <returns>返回星期</returns> 
        public static int CaculateWeekDay(int y, int m, int d)
        {
            //和蔡勒(Zeller)公式类似  
            if (m == 1 || m == 2)
            {
                // January and February count as months 13 and 14 of the year before, so 2020-01-15
                // is worked out as month 13 of 2019.
                m += 12;
                y--;
            }
            // Gives 1 for Monday through 6 for Saturday and 0 for Sunday, which becomes 7. For
            // 2019-07-01 the sum is 2528 and 2528 % 7 = 1, a Monday; for 2019-06-30 it is 2555 and
            // the remainder 0 becomes 7, a Sunday.
            int iWeek = (d + 2 * m + 3 * (m + 1) / 5 + y + y / 4 - y / 100 + y / 400 + 1) % 7;
            if (iWeek == 0)
            {
                iWeek = 7;
            }
            return iWeek;
        }

        /// <summary>
        /// Same result, taking the year, month and day from a DateTime.
        /// </summary>
        public static int CaculateWeekDay(DateTime dt)
        {
            int i_year = dt.Year;
            int i_month = dt.Month;
            int i_date = dt.Day;
            return CaculateWeekDay(i_year, i_month, i_date);
        }

        private void MenuForm_Activated(object sender, EventArgs e)
        {
            // Full opacity each time the form becomes active.
            this.Opacity = 1;
        }

        private void MenuForm_Deactivate(object sender, EventArgs e)
        {

        }

        private void MenuForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            closingfFlag = true;
        }

        /// <summary>
        /// 鼠标按下画线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pcb_datev_MouseDown(object sender, MouseEventArgs e)
        {
            // The start point is taken in the form's client coordinates, like the end point taken
            // on release.
            mouseDown = true;
            startPoint = this.PointToClient(Control.MousePosition);
        }

        /// <summary>
        /// 鼠标松开，重画timeline
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [HandleProcessCorruptedStateExceptions]
        private void pcb_datev_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
            // Nothing is done until a day has been double-clicked and its records loaded.
            if (todaylist == null)
            {
                return;
            }
            // Mouse-up is ignored while playback data is loading, while an earlier mouse-up is
            // still running, or while a zoom thread is drawing.
            if (GlobalVar.IsGettingVideo == true)
            {
                return;
            }
            if (GlobalVar.IsMouseUpDoing == true)
            {
                return;
            }
            if (GlobalVar.IsGettingNewTimeLine == true)
            {
                return;
            }

            endPoint = this.PointToClient(Control.MousePosition);
            // Start of the span shown now; both the click lookup and a new zoom thread count from
            // it.
            int _timespanday = GlobalVar.ConvertDateTimeInt(dttodaystart);
            totalsecs = (dttodaystop - dttodaystart).TotalSeconds;
            // Once the shown span is under two minutes, dragging right does nothing, so zooming
            // stops there.
            if (totalsecs < 120 && endPoint.X - startPoint.X > 10)
            {
                return;
            }
            // From here on, every way out of the method clears this flag again.
            GlobalVar.IsMouseUpDoing = true;
            //单击显示缩略图
            if (endPoint.X - startPoint.X < 10 && endPoint.X - startPoint.X > -10)
            {
                try
                {
                    if (pcb_datev.Image == null)
                    {
                        GlobalVar.IsMouseUpDoing = false;
                        return;
                    }
                    // No thumbnail is made while the player is playing.
                    if (player.isPlaying == true)
                    {
                        GlobalVar.IsMouseUpDoing = false;
                        return;
                    }
                    Point p = pcb_datev.PointToClient(Control.MousePosition);
                    double ad = p.X / (double)pcb_datev.Width;
                    totalsecs = (dttodaystop - dttodaystart).TotalSeconds;
                    // Second within the span under the pointer: on a full day, x 636 of 1,273
                    // gives 43,165 s, which is 11:59:25.
                    int i = (int)(totalsecs * ad);
                    // The result is clamped to 1 through 86,399 seconds whatever the span length
                    // is.
                    if (i < 1)
                    {
                        i = 1;
                    }
                    if (i > 86399)
                    {
                        i = 86399;
                    }
                    _timespanday = GlobalVar.ConvertDateTimeInt(dttodaystart);
                    int index = _timespanday + i;
                    int _recordIndex = -1;
                    // Only a record whose timestamp equals that exact second is used; if there is
                    // none, the click does nothing.
                    for (int j = 0; j < todaylist.Count; j++)
                    {
                        if (todaylist[j].u32TimeStamp == index)
                        {
                            DateTime gettime = GlobalVar.GetDateTime(todaylist[j].u32TimeStamp);
                            this.lb_dtime.Text = "DateTime:" + gettime.ToString("yyyy-MM-dd HH:mm:ss");
                            _recordIndex = j;
                            break;
                        }
                    }
                    if (_recordIndex == -1)
                    {
                        GlobalVar.IsMouseUpDoing = false;
                        return;
                    }

                    byte[] videoData = new byte[todaylist[_recordIndex].i32StreamDataLength];

                    // Video records use the video start block, so the same offset arithmetic as
                    // for pictures points into video block files.
                    fileIndex = (int)(todaylist[_recordIndex].u64StreamDataOffset / (blockFileLength)) + GlobalVar.fss.rootf.i32VidDatStartBlockID;
                    cur_file_offset = (int)((todaylist[_recordIndex].u64StreamDataOffset) % blockFileLength);

                    //根据文件编号获取文件路径
                    GlobalVar.videoFileUrl = GlobalVar.videoFileUrl_h + fileIndex.ToString("D6");
                    FileStream fs = new FileStream(GlobalVar.videoFileUrl, System.IO.FileMode.Open);
                    fs.Position = cur_file_offset;
                    try
                    {
                        // A record that goes past the end of its block file is read in two parts:
                        // the tail of this file, then the rest from the start of the next numbered
                        // file. For example position 134,217,000 and length 2,000 read 728 bytes
                        // here and 1,272 from the next file.
                        if ((cur_file_offset + todaylist[_recordIndex].i32StreamDataLength) <= blockFileLength)
                        {
                            fs.Read(videoData, 0, todaylist[_recordIndex].i32StreamDataLength);
                        }
                        else
                        {
                            fs.Read(videoData, 0, (blockFileLength - cur_file_offset));
                            fs.Close();
                            GlobalVar.videoFileUrl = GlobalVar.videoFileUrl_h + (fileIndex + 1).ToString("D6");
                            fs = new FileStream(GlobalVar.videoFileUrl, System.IO.FileMode.Open);
                            fs.Position = 0;
                            fs.Read(videoData, (blockFileLength - cur_file_offset), (todaylist[_recordIndex].i32StreamDataLength - (blockFileLength - cur_file_offset)));
                        }
                    }
                    catch (Exception eex)
                    {
                        GlobalVar.log.log(eex.Message + "\r\n" + eex.StackTrace);
                        GlobalVar.IsMouseUpDoing = false;
                        return;
                    }
                    finally
                    {
                        // Closes whichever file is open at the end, including after the catch
                        // above returns.
                        fs.Close();

                    }

                    if (_recordIndex != -1)
                    {
                        List<VideoFrame> secframelist = new List<VideoFrame>();
                        vidAnalysis.ReadFrame(videoData, ref secframelist);
                        while (secframelist[0].frameType != 1)  //去除前面不为I帧的编码数据
                        {
                            secframelist.Remove(secframelist[0]);
                        }
                        // The decoder type is read from the INI settings before the player sets
                        // itself up.
                        player.VdecodeType = Convert.ToInt32(INIhelper.GetValue("VdecodeType"));
                        if (player.isInitOk==false)
                        {
                            // The player sets up FFmpeg on first use only; no thumbnail is shown
                            // if that does not succeed.
                            player.InitFFmpeg();
                        }
                        if (player.isInitOk == true && secframelist.Count > 0)
                        {
                            // The thumbnail comes from the first frame left after leading frames
                            // are removed.
                            imgthum.Image = player.GetThumbnail(secframelist[0]);
                        }
                    }
                }
                catch (Exception ec)
                {
                    GlobalVar.log.log(ec.Message + "\r\n" + ec.StackTrace);
                }
            }
            else if (endPoint.X - startPoint.X > 10)//已方框选中显示,重新定义时间长度0时-（，结束时刻-开始时刻）秒，两次时间差值决定
            {
                // Redrawing a zoomed span scans every second against every record, so it runs on a
                // background thread that counts from the start of the current span.
                Thread t = new Thread(GetNewTimeLine);         //开启重绘时间线线程
                t.IsBackground = true;
                t.Start(_timespanday);
            }
            else if (endPoint.X - startPoint.X < -10)//一格
            {
                // A drag to the left of more than 10 pixels goes back to the full day.
                DrawBmp(CurDate);
            }
            // Cleared here for the zoom and reset paths; the zoom thread uses its own flag.
            GlobalVar.IsMouseUpDoing = false;
        }

        /// <summary>
        /// 重定义视频长度
        /// </summary>
        /// <param name="_timespanday"></param>
        private void GetNewTimeLine(object _timespanday)
        {
            try
            {
                // Blocks mouse-up and double-click on the timeline until the new bar is drawn.
                GlobalVar.IsGettingNewTimeLine = true;
                int _timespandayi = Convert.ToInt32(_timespanday);
                // Defaults that the Invoke below replaces with the control's real size.
                int width = 1273;
                int height = 50;
                double offset = 0;
                double offset2 = 0;
                Bitmap tmpBmp;
                Brush brush = new SolidBrush(Color.DeepSkyBlue);
                // Control sizes and the saved points are read on the UI thread, and this worker
                // waits for it.
                pcb_datev.Invoke(new Action(() => {
                    width = pcb_datev.ClientRectangle.Width;
                    height = pcb_datev.ClientRectangle.Height;
                    // Drag ends as fractions of the box width plus 2. With a width of 1,273, x 318
                    // to 636 on a full day gives roughly 05:59 to 11:58.
                    offset = (double)startPoint.X / (pcb_datev.Width + 2);
                    offset2 = (double)endPoint.X / (pcb_datev.Width + 2);
                }));

                //得到开始时间及截至时间
                dttodaystart = GlobalVar.GetDateTime((long)(_timespandayi + offset * totalsecs));
                dttodaystop = GlobalVar.GetDateTime((long)(_timespandayi + offset2 * totalsecs));
                // The new span length is used by this redraw and by later clicks and zooms.
                totalsecs = (dttodaystop - dttodaystart).TotalSeconds;
                //判断选中条内视频
                _timespandayi = GlobalVar.ConvertDateTimeInt(dttodaystart);
                // One slot per second of the span; a 1 marks a second that has a record.
                int[] timesInSecond = new int[(int)totalsecs];
                int[] uis = new int[width];
                for (int i = 0; i < totalsecs; i++)
                {
                    for (int j = 0; j < todaylist.Count; j++)
                    {
                        if (_timespandayi + i == todaylist[j].u32TimeStamp)
                        {
                            timesInSecond[i] = 1;
                            break;
                        }
                    }
                }
                // Seconds per pixel column: about 16.9 for a 21,549-second span on 1,273 columns.
                // For spans shorter than the width it is below 1.
                double division = (double)timesInSecond.Length / uis.Length;
                int n = 0;
                for (int i = 0; i < uis.Length; i++)
                {
                    bool _IFSelected = false;
                    for (int j = n; j < (i + 1) * division && j < timesInSecond.Length; j++)
                    {
                        if (timesInSecond[j] == 1)
                        {
                            _IFSelected = true;
                            break;
                        }
                    }
                    // The next column's scan starts in the second where this column's slice
                    // ended, so column i covers the seconds from i to i + 1 times division.
                    n = (int)((i + 1) * division);
                    // A column is filled when any second in its slice has a record.
                    if (_IFSelected)
                    {
                        uis[i] = 1;
                    }
                    else
                    {
                        uis[i] = 0;
                    }
                }
                tmpBmp = new Bitmap(width, height);
                Graphics g = Graphics.FromImage(tmpBmp);
                for (int i = 0; i < uis.Length; i++)
                {
                    if (uis[i] == 1)
                    {
                        g.FillRectangle(brush, i, 0, 1, 50);
                    }
                }

                #region //时间轴
                drawTimeLine(ref tmpBmp, g, dttodaystart, dttodaystop);
                g.Dispose();
                // The new bitmap is placed in the picture box on the UI thread.
                pcb_datev.Invoke(new Action(() => { pcb_datev.Image = tmpBmp; }));
                #endregion
            }
            catch (Exception ec)
            {
                // The flag is cleared on failure as well as after a normal finish.
                GlobalVar.IsGettingNewTimeLine = false;
                GlobalVar.log.log(ec.Message + "\r\n" + ec.StackTrace);
            }
            GlobalVar.IsGettingNewTimeLine = false;
        }

        private void pcb_datev_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown == true)
            {
                // Refresh repaints the form to clear the last rectangle before a new one is drawn
                // over the picture box.
                Refresh();
                Point p = this.PointToClient(Control.MousePosition);
                endPoint = p;
                Graphics draw = pcb_datev.CreateGraphics();
                draw.DrawRectangle(new Pen(Color.Black, 2), new Rectangle(startPoint.X, startPoint.Y, Math.Abs(endPoint.X - startPoint.X - 8), Math.Abs(endPoint.Y - startPoint.Y - 25)));
                draw.Dispose();
            }
        }

        /// <summary>
        /// 取视频数据计算I帧索引
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [HandleProcessCorruptedStateExceptions]
        private void pcb_datev_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click does nothing before a day is drawn, while a video is loading or while
            // a zoom is being drawn.
            if (pcb_datev.Image == null)
            {
                return;
            }
            if (GlobalVar.IsGettingVideo == true)
            {
                return;
            }
            if (GlobalVar.IsGettingNewTimeLine == true)
            {
                return;
            }
            if (frmWaiting.Visible)
            {
                frmWaiting.BringToFront();
            }
            else
            {
                frmWaiting.ShowMsg("Searching for videos from TF card, please wait");
            }
            GlobalVar.log.log("开始解析视频");
            // Stays true once a worker is started; on the paths shown it is cleared here when no
            // record is found or on an error, and in GetPlayData's catch.
            GlobalVar.IsGettingVideo = true;
            // Playback is stopped, with a 200 ms pause, before new data is read.
            if (player.isPlaying == true)
            {
                player.StopPlay();
                Thread.Sleep(200);
            }
            try
            {
                Point p = pcb_datev.PointToClient(Control.MousePosition);
                double ad = p.X / (double)pcb_datev.Width;
                // Same mapping from pointer to second as a single click, using the span length
                // shown now.
                int i = (int)(totalsecs * ad);
                if (i < 1)
                {
                    i = 1;
                }
                if (i > 86399)
                {
                    i = 86399;
                }
                int _timespanday = GlobalVar.ConvertDateTimeInt(dttodaystart);
                int index = _timespanday + i;

                int _recordIndex = -1;
                // Unlike a single click, this takes the first record in list order whose timestamp
                // is at or after the clicked second, so clicking a gap can play a later recording.
                for (int j = 0; j < todaylist.Count; j++)
                {
                    if (todaylist[j].u32TimeStamp >= index)
                    {
                        DateTime gettime = GlobalVar.GetDateTime(todaylist[j].u32TimeStamp);
                        this.lb_dtime.Text = "DateTime:" + gettime.ToString("yyyy-MM-dd HH:mm:ss");
                        _recordIndex = j;
                        GlobalVar.log.log("找到点击的时间：" + gettime.ToString("yyyy-MM-dd HH:mm:ss"));
                        break;
                    }
                }

                if (_recordIndex != -1)
                {
                    // Reading and decoding happen on a background thread that gets the record
                    // index.
                    Thread t = new Thread(GetPlayData);         //开启解析视频解析线程
                    t.IsBackground = true;
                    t.Start(_recordIndex);
                }
                else
                {
                    // With no record found, the flag is cleared, the busy window is hidden and the
                    // user is told to zoom in.
                    GlobalVar.IsGettingVideo = false;
                    frmWaiting.Hide();
                    MessageBox.Show("There may be no video at the location you clicked. \r\nPlease zoom in to view", "Notice", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ec)
            {
                GlobalVar.IsGettingVideo = false;
                GlobalVar.log.log(ec.Message + "\r\n" + ec.StackTrace);
            }
        }

        /// <summary>
        /// 获取要播放的视频
        /// </summary>
        /// <param name="recordIndex"></param>
        private void GetPlayData(object recordIndex)
        {
            // One stream stays open while records come from the same block file, and it is closed
            // in the finally block.
            FileStream fs = null;
            try
            {
                int index = Convert.ToInt32(recordIndex);
                List<byte[]> dts = new List<byte[]>();
                GlobalVar.log.log("开始解析索引");
                // Reads up to 180 records from the chosen one onwards, and fewer near the end of
                // the day's list.
                for (int k = 0; k < 180; k++)
                {
                    if ((index + k) >= todaylist.Count)
                    {
                        break;
                    }
                    fileIndex = (int)(todaylist[index + k].u64StreamDataOffset / blockFileLength) + GlobalVar.fss.rootf.i32VidDatStartBlockID;
                    cur_file_offset = (int)(todaylist[index + k].u64StreamDataOffset % blockFileLength);
                    //根据文件编号获取文件路径
                    GlobalVar.videoFileUrl = GlobalVar.videoFileUrl_h + fileIndex.ToString("D6");
                    byte[] videoData = new byte[todaylist[index + k].i32StreamDataLength];

                    // A file is opened and positioned only when the block path changes. Otherwise
                    // the read continues from where the last one ended, which matches the record's
                    // offset only when records lie back to back.
                    if (GlobalVar.videoFileUrl != GlobalVar.videoFileUrl_tmp)
                    {
                        GlobalVar.videoFileUrl_tmp = GlobalVar.videoFileUrl;
                        if (fs != null)
                        {
                            fs.Close();
                        }
                        fs = new FileStream(GlobalVar.videoFileUrl, System.IO.FileMode.Open);
                        fs.Position = cur_file_offset;
                    }
                    // Same two-part read across a block file boundary as on a single click.
                    if ((cur_file_offset + todaylist[index + k].i32StreamDataLength) <= blockFileLength)
                    {
                        fs.Read(videoData, 0, todaylist[index + k].i32StreamDataLength);
                    }
                    else
                    {
                        fs.Read(videoData, 0, (blockFileLength - cur_file_offset));
                        fs.Close();
                        GlobalVar.videoFileUrl = GlobalVar.videoFileUrl_h + (fileIndex + 1).ToString("D6");
                        fs = new FileStream(GlobalVar.videoFileUrl, System.IO.FileMode.Open);
                        fs.Position = 0;
                        fs.Read(videoData, (blockFileLength - cur_file_offset), (todaylist[index + k].i32StreamDataLength - (blockFileLength - cur_file_offset)));
                    }
                    dts.Add(videoData);
                }
                GlobalVar.log.log("索引解析完毕，获取到视频 " + dts.Count + " 秒");
                if (index != -1)
                {
                    List<VideoFrame> secframelist = new List<VideoFrame>();
                    // The pieces are joined into one buffer so that frames crossing record edges
                    // can be parsed.
                    byte[] videodataspliced = GlobalVar.BytesSplicer(dts);
                    // ReadFrame fills the frame list and returns the audio bytes that go to the
                    // player.
                    byte[] audiodata = vidAnalysis.ReadFrame(videodataspliced, ref secframelist);
                    GlobalVar.log.log("获取音频结束");
                    while (secframelist[0].frameType != 1)  //去除前面不为I帧的编码数据
                    {
                        //去掉一个P帧
                        secframelist.Remove(secframelist[0]);
                    }

                    GlobalVar.log.log("去除前面非I帧后剩余" + secframelist.Count + "帧，开始播放");
                    if (secframelist.Count > 0)
                    {
                        // StartPlay, connected in Load, handles the event and marshals to the UI
                        // thread itself.
                        if (playEvent != null)
                        {
                            playEvent(secframelist, audiodata); //播放视频事件
                        }
                    }

                }
            }
            catch (Exception ec)
            {
                GlobalVar.IsGettingVideo = false;
                GlobalVar.log.log(ec.Message + "\r\n" + ec.StackTrace);
                // The busy window belongs to the UI thread, so it is hidden through Invoke.
                this.Invoke(new Action(() => { frmWaiting.Hide(); }));
            }
            finally
            {
                if(fs!=null)
                {
                    fs.Close();
                }
                // Clearing the remembered path makes the next GetPlayData open its first file
                // fresh.
                GlobalVar.videoFileUrl_tmp = "";
            }
        }

        private void imgbpic_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.imageforshow == null)
            {
                return;
            }
            // An open, undisposed preview is restored if minimized and brought forward instead of
            // being opened again.
            if (this.frmspic != null && !this.frmspic.IsDisposed)
            {
                this.frmspic.StartPosition = FormStartPosition.CenterScreen;
                if (this.frmspic.WindowState == FormWindowState.Minimized)
                {
                    this.frmspic.WindowState = FormWindowState.Normal;
                }
                this.frmspic.BringToFront();
                this.frmspic.Focus();
                return;
            }
            // A new preview opens with the last decoded picture.
            this.frmspic = new ShowPicForm(this.imageforshow);
            this.frmspic.StartPosition = FormStartPosition.CenterScreen;
            this.frmspic.Show();
            this.frmspic.Focus();
        }

        private void tsiSave_Click(object sender, EventArgs e)
        {
            // Saves the raw bytes of the last picture read from the tree; nothing happens when
            // there are none or when there are 1,024 bytes or fewer.
            if (GlobalVar.ImageData == null)
            {
                return;
            }
            if (GlobalVar.ImageData.Length <= 1024)
            {
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "BMP files|*.bmp|JPG files|*.jpg|PNG files|*.png;|All|*.*";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The bytes are written unchanged whatever extension is chosen, and an existing
                // file is overwritten.
                File.WriteAllBytes(sfd.FileName, GlobalVar.ImageData);
            }
        }

        private void lb_set_Click(object sender, EventArgs e)
        {
            // Settings open as a modal dialog over this form.
            new SettingForm().ShowDialog(this);
        }

        private void lb_Convert_Click(object sender, EventArgs e)
        {

            // The converter does not open while a video is loading or the busy window is shown.
            if (GlobalVar.IsGettingVideo)
            {
                return;
            }
            if (frmWaiting.Visible)
            {
                return;
            }
            if (converForm == null || converForm.IsDisposed)
            {
                converForm = new ConverterForm(this);
            }
            if (converForm.Visible)
            {
                converForm.BringToFront();
            }
            else
            {
                converForm.Show();
            }
        }

        private void lb_reload_Click(object sender, EventArgs e)
        {
            ReLoadTFCard();
        }

        /// <summary>
        /// Replaces the shared structure and record lists with new ones, resets the calendar to
        /// today, creates a new TFVideoFiles and rebuilds the calendar and picture tree.
        /// </summary>
        private void ReLoadTFCard()
        {
            try
            {
                if (frmWaiting.Visible)
                {
                    frmWaiting.BringToFront();
                }
                else
                {
                    frmWaiting.ShowMsg("Reloading, please wait");
                }
                GlobalVar.tfvf = null;

                GlobalVar.fss = null;

                GlobalVar.vidRecordList = null;

                GlobalVar.picRecordList = null;

                GlobalVar.fss = new FileSystemStructure();

                GlobalVar.vidRecordList = new List<stGxxbfs_Index_record>();

                GlobalVar.picRecordList = new List<stGxxbfs_Index_record>();

                CurYear = System.DateTime.Now.Year;
                CurMonth = System.DateTime.Now.Month;
                txt_year.Text = CurYear.ToString();
                txt_month.Text = CurMonth.ToString();
                tfvf = new TFVideoFiles();
                RefreshDate(CurYear, CurMonth);
                // The old tree is cleared first, because LoadPicsList reuses nodes with the same
                // key and would otherwise add the new records to the old nodes.
                treeViewPics.Nodes.Clear();
                LoadPicsList(GlobalVar.picRecordList);
                frmWaiting.Hide();
                Show();
            }
            catch (Exception ec)
            {
                // On failure the busy window is hidden, the user sees a notice, and the error is
                // logged.
                frmWaiting.Hide();
                MessageBox.Show("Failed!", "Notice", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                GlobalVar.log.log(ec.Message + "\r\n" + ec.StackTrace);
            }

        }

        private void lb_splayer_Click(object sender, EventArgs e)
        {
            // A visible player is restored if minimized and brought forward; a hidden one is shown
            // centred on the screen.
            if (player.Visible)
            {
                if (player.WindowState == FormWindowState.Minimized)
                {
                    player.WindowState = FormWindowState.Normal;
                }
                player.BringToFront();
            }
            else
            {
                player.StartPosition = FormStartPosition.CenterScreen;
                player.Show();
            }


        }
    }
}
