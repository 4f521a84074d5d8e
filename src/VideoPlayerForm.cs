/*
 * Plays a clip held entirely in memory. The opening path reads a file and splits it into a frame
 * list and an audio byte array, then StartPlay and InitThread launch one video thread and, when
 * there is audio, one audio thread. The video thread decodes one frame at a time through the
 * native decoder, builds a Bitmap and hands it to the picture box with Invoke, pacing itself with
 * FpsTime; the audio thread feeds 320-byte chunks to the native audio player. Both threads poll
 * fields that the UI handlers write: isPlaying pauses them, playFinished ends them, and seeking
 * rewrites cureframeNo and audiopos. A thread also quits once threadVideoPlay or threadAudioPlay
 * names a newer thread, so starting a new playback retires the old threads, while timerUI redraws
 * the position bar and time label from cureframeNo.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DMPlay;
using VideoPlayer.PlayProgressBar;

namespace VideoPlayer
{
    public partial class VideoPlayerForm : Form
    {
        #region 动态库
        ///FFmpegDll.dll  含视频解码函数  解码后为RGB数据 再追加BMP文件头
        [DllImport("FFmpegDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int init_ffmpeg(int DecodeType);

        //输入type 0 表示播放视频  1表示截图  返回该视频裸数据大小
        [DllImport("FFmpegDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int decode_frame(IntPtr pt, int size, int datatype);

        //返回视频缓存地址
        [DllImport("FFmpegDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_video_frame();

        //返回视频缓存大小
        [DllImport("FFmpegDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_video_buffer_size();

        //返回音频缓存地址
        [DllImport("FFmpegDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_audio_frame();

        //返回音频缓存大小
        [DllImport("FFmpegDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_audio_buffer_size();

        //获取视频宽度
        [DllImport("FFmpegDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_video_width();

        //获取视频高度
        [DllImport("FFmpegDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_video_height();

        //释放资源
        [DllImport("FFmpegDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void release();

        /// G711Decoder.dll  含音频解码函数
        [DllImport("G711Decoder.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void InitG711Decoder();


        /// <summary>
        /// Takes a pointer to one chunk of audio bytes; playAudio passes a fresh 320-byte unmanaged
        /// copy and frees it as soon as the call returns.
        /// </summary>
        [DllImport("G711Decoder.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void PlayG711aBuf(IntPtr data);

        //设置音量
        [DllImport("G711Decoder.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetVolume(long volume);

        /// <summary>
        /// Called only by the audio thread that is still current when its loop ends.
        /// </summary>
        [DllImport("G711Decoder.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CloseAudio();

        /// <summary>
        /// Returns a pseudo-handle for the calling thread, which playVideo and playAudio pass
        /// straight to SetThreadAffinityMask.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern IntPtr GetCurrentThread();

        [DllImport("kernel32.dll")]
        private static extern IntPtr SetThreadAffinityMask(IntPtr hThread, IntPtr dwThreadAffinityMask);

        /// <summary>
        /// Affinity bit masks: bit 0 pins the video thread to the first logical processor and bit 1
        /// pins the audio thread to the second.
        /// </summary>
        private IntPtr cpu0 = (IntPtr)0x0001;
        private IntPtr cpu1 = (IntPtr)0x0002;
        #endregion

        #region 公共变量
        /// <summary>
        /// Percent, 0 to 100; converted to a 16-bit level before SetVolume and used by UpdateVol to
        /// pick the icon.
        /// </summary>
        private int volume = 100;//目前音量值
        /// <summary>
        /// Name is the duplicate check when files are added, and Index records the list position at
        /// which each item was appended.
        /// </summary>
        private List<VideoItem> videoList = new List<VideoItem>();//视频列表

        /// <summary>
        /// Passed to init_ffmpeg; OpenAndPlay reads it from the INI setting before each file
        /// starts.
        /// </summary>
        public int VdecodeType;//解码类型
        int LastHeight = 720;//前一次高度
        int LastWidth = 1280;//前一次宽度
        /// <summary>
        /// True only through the second constructor; lb_Closewin_Click then exits the application
        /// instead of hiding the form.
        /// </summary>
        bool closeFlag = false; //判断是否真的退出
        /// <summary>
        /// Shared by the volume bar and the time bar; set on MouseDown only when the bar shows the
        /// hand cursor.
        /// </summary>
        bool IsMouseDown = false;//判断音量条是否点击
        bool IfFullScreen = false;//全屏 播放界面

        /// <summary>
        /// Frame count after the leading frames before the first type-1 frame are dropped; the
        /// progress bar and the seek handlers use it.
        /// </summary>
        int Totalframes = 0;//总帧数
        int TotalSeconds = 0;//总时长
        string totalDur = "00:00";//按时分表示的总时长
        double frameRate = 30;//帧率
        /// <summary>
        /// Seek targets: the second picked on the time bar, then that second times frameRate,
        /// truncated into cureframeNo.
        /// </summary>
        double refCurSecond = 0;//打开当前媒体时  当前位置对应的秒数
        double refCurFrameNo = 0;//打开当前媒体时  当前位置对应的帧数
        /// <summary>
        /// Delay per frame in ms at the current speed; the video loop sleeps this minus the time
        /// the frame took.
        /// </summary>
        int FpsTime = 33;//显示一帧  需要暂停的毫秒数
        /// <summary>
        /// The video loop keeps running only while this field still names it, so assigning a new
        /// thread here retires the old one.
        /// </summary>
        Thread threadVideoPlay;//视频播放线程
        Thread threadAudioPlay;//音频播放线程
        /// <summary>
        /// Polled by both threads: false pauses them without ending them.
        /// </summary>
        public bool isPlaying = false;//视频是否正在播放

        bool isMaxSize = false;//窗口是否最大化
        int LastLeft = 0;//窗口前一次x坐标
        int LastTop = 0;//窗口前一次y坐标
        Point pt;//存储当前鼠标拖动窗体的位置

        VideoItem playingItem;//正处于播放状态的播放项
        VideoItem currItem;//右键菜单操作的对象
        bool IfRightPanelHide = false;//右侧面板是否已经隐藏

        /// <summary>
        /// Ends both playback loops; StopPlay and the end of a clip set it, and StartPlay and
        /// ReStartPlay clear it.
        /// </summary>
        bool playFinished = false;//播放完成的标志，用作关闭线程

        /// <summary>
        /// Sum of decode, header and display times for the last frame, in ms.
        /// </summary>
        int deltaFpsTime = 0;//帧耗时计时

        /// <summary>
        /// Whole audio track returned by VideoDecode.ReadFrame; audiopos is a byte offset into it.
        /// </summary>
        byte[] audioData;//音频单段内容 
        int datacachedcount = 0;//共读取的视频包数量
        int playedframescount = 0;//共成功播放的帧数
        /// <summary>
        /// Set after a seek so the video loop skips forward to the next type-1 frame before it
        /// decodes.
        /// </summary>
        bool UserManulMoveFlag = false;//拉动进度条
        int audiopos = 0;//音频已播放的位置
        /// <summary>
        /// Index into FrameList of the next frame to decode; written by the video thread and by the
        /// seek and stop handlers on the UI thread.
        /// </summary>
        int cureframeNo = 0;//当前播放的帧
        string strdeltaFpsTime;//帧率数
        /// <summary>
        /// Unscaled per-frame delay in ms (1000 / frameRate); the speed buttons divide it by
        /// scalespeed.
        /// </summary>
        int refsleep_tmp;//帧时间ms
        int audioFilelen = 0;//音频总长度

        /// <summary>
        /// Stage timings in ms from swVideo for decoding, BMP header building and display, summed
        /// into deltaFpsTime.
        /// </summary>
        double eldecodeframe = 0;
        double elAddBmpHead = 0;
        double elshowfinish = 0;//播放各阶段的耗时
        /// <summary>
        /// 3 × 1024 × 1024 = 3,145,728 bytes.
        /// </summary>
        const int dataCacheLen = 1024 * 1024 * 3;//视频解码缓存长度
        /// <summary>
        /// Set once init_ffmpeg returns a non-negative value; ReleaseDecoder calls release only
        /// while it is true, and closing or restarting clears it so the decoder is initialised
        /// again.
        /// </summary>
        public bool isInitOk = false;//判断解码资源是否分配成功

        public int CursorStayTime = 0;//(位移)鼠标停止计时
        public int CursorStayMaxTime = 10;//页面控件显示时间

        int fpscount;
        int fpstmp;
        int lbspdvcount;
        object lockObj = new object();
        byte[] DataBufferCache = new byte[dataCacheLen];
        byte[] ptmf = new byte[] { 80, 84, 77, 70 };
        Stopwatch swVideo = new Stopwatch();
        Stopwatch swAudio = new Stopwatch();
        /// <summary>
        /// Frames of the current clip; the video thread reads it by index while StartPlay swaps in
        /// a new list.
        /// </summary>
        List<VideoFrame> FrameList = new List<VideoFrame>();
        SolidBrush sb = new SolidBrush(Color.Transparent);
        #endregion
        #region 构造函数
        public VideoPlayerForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// closeFlag true makes the close button exit the application rather than hide the form.
        /// </summary>
        public VideoPlayerForm(bool _closeflag)
        {
            InitializeComponent();
            closeFlag = _closeflag;
        }
       
        #endregion
        #region 初始化
        /// <summary>
        /// Frees the native decoder only if init succeeded; an exception from the native call is
        /// written to the console and swallowed, and isInitOk is left as it was.
        /// </summary>
        public void ReleaseDecoder()
        {
            try
            {
                if (isInitOk)
                {
                    release();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Copies the string's bytes in the system default encoding into a new unmanaged block with
        /// one extra zero byte, e.g. "abc" gives a 4-byte block a, b, c, 0. The caller owns the
        /// block and must free it with Marshal.FreeHGlobal.
        /// </summary>
        private IntPtr mallocIntPtr(string strData)
        {
            byte[] bytesData = Encoding.Default.GetBytes(strData);

            var buffer = Marshal.AllocHGlobal(bytesData.Length + 1); //在内存中分配一个长度为bytesData加结束符的内存块
                                                                     // 把结构体数据复制到分配的内存中
            byte[] bm = new byte[bytesData.Length + 1];

            // Zero-fills the whole block first so the byte after the data stays 0 once the data is
            // copied over it.
            Marshal.Copy(bm, 0, buffer, bm.Length); //将已知长度的byte类型的数组的内容复制到内存块中

            Marshal.Copy(bytesData, 0, buffer, bytesData.Length); //将已知长度的byte类型的数组的内容复制到内存块中

            return buffer; //返回内存的气地址
        }
        /// <summary>
        /// Same copy without a terminator, so the zero fill is fully overwritten. Callers free the
        /// block right after the native call that reads it.
        /// </summary>
        private IntPtr mallocIntPtr(byte[] bytesData)
        {
            var buffer = Marshal.AllocHGlobal(bytesData.Length); //在内存中分配一个长度为bytesData的内存块
                                                                 // 把结构体数据复制到分配的内存中
            byte[] bm = new byte[bytesData.Length];
            Marshal.Copy(bm, 0, buffer, bm.Length); //将已知长度的byte类型的数组的内容复制到内存块中
            Marshal.Copy(bytesData, 0, buffer, bytesData.Length); //将已知长度的byte类型的数组的内容复制到内存块中
            return buffer; //返回内存的气地址
        }

        /// <summary>
        /// Starts a new video thread on each call; an older one leaves its loop once
        /// threadVideoPlay no longer names it.
        /// </summary>
        private void InitThread()
        {
            #region 视频线程
            threadVideoPlay = new Thread(new ThreadStart(playVideo));//视频播放线程
            threadVideoPlay.Priority = ThreadPriority.Highest; //设置线程优先级
            threadVideoPlay.IsBackground = true; //设为后台线程
            threadVideoPlay.Start();
            #endregion
            #region 音频线程
            if (audioData != null)
            {
                // Audio of 10 bytes or less counts as absent: no audio thread starts and playback
                // is video only.
                if (audioData.Length > 10)//音频线程
                {
                    // The audio decoder is set up before its thread starts sending chunks.
                    InitG711Decoder();
                    isPlaying = true;
                    audiopos = 0;
                    threadAudioPlay = new Thread(new ThreadStart(playAudio));//音频播放线程
                    threadAudioPlay.Priority = ThreadPriority.Highest; //设置线程优先级
                    threadAudioPlay.IsBackground = true; //设为后台线程
                    threadAudioPlay.Start();
                }
                else
                {
                    GlobalVar.log.log("没有音频信息");
                }
            }
            #endregion
            // playVideo restarts swVideo for every frame, so this start only matters before the
            // first frame.
            swVideo.Start();
        }

        /// <summary>
        /// Clearing the old list first makes a still-running video thread see Count 0 and skip
        /// decoding during the 100 ms pause before the new list takes its place.
        /// </summary>
        public void StartPlay(List<VideoFrame> secframelist)
        {
            FrameList.Clear();
            Thread.Sleep(100);
            FrameList = secframelist;
            datacachedcount = FrameList.Count;
            cureframeNo = 0;
            audiopos = 0;
            // Cleared before InitThread so both new threads enter their loops.
            playFinished = false;
            GlobalVar.log.log("satrtplay secframelist");
            InitThread();
        }


        /// <summary>
        /// Plays the current FrameList and audioData again from the start; clearing isInitOk makes
        /// the new video thread call init_ffmpeg again.
        /// </summary>
        public void ReStartPlay()
        {
            cureframeNo = 0;
            audiopos = 0;
            playFinished = false;
            isInitOk = false;
            InitThread();
        }
        #endregion

        public bool InitFFmpeg()
        {
            // Tries init_ffmpeg once; a negative result shows the failure message below.
            if (!isInitOk)
            {
                int ret = init_ffmpeg(VdecodeType);
                if (ret >= 0)
                {
                    isInitOk = true;
                }
            }
            if (!isInitOk)
            {
                // OK and Cancel lead to the same false result.
                MessageBox.Show("Initialize Decoder Failed!", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return isInitOk;
            }
            return isInitOk;
        }

        /// <summary>
        /// Decodes one frame and returns it as a Bitmap; if decode_frame returns a negative size, a
        /// blank bitmap of the GlobalVar frame size comes back instead. Unlike the play loop, a
        /// size of 0 or 1 counts as success here.
        /// </summary>
        public Bitmap GetThumbnail(VideoFrame vfr)
        {
            IntPtr input = mallocIntPtr(vfr.frame);
            int size = decode_frame(input, vfr.frame.Length, 0);
            Marshal.FreeHGlobal(input);
            Bitmap bmp = new Bitmap(GlobalVar.frameWidth, GlobalVar.frameHeight);
            if (size >= 0) //解码成功
            {
                IntPtr mem = get_video_frame();
                var iRgbLen = get_video_buffer_size();
                byte[] data = new byte[iRgbLen];
                Marshal.Copy(mem, data, 0, data.Length); //将指针所指向的非托管内存，已知长度的，复制到托管byte类型的数组中
                // The header uses the GlobalVar frame dimensions, not get_video_width or
                // get_video_height, so the RGB buffer has to match that size.
                data = classAddBmpHead.AddBmpHead(data, GlobalVar.frameWidth, GlobalVar.frameHeight);
                MemoryStream ms = new MemoryStream(data);
                bmp = new Bitmap(ms);
                // Rotate180FlipX is the same as a vertical flip.
                bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
                ms.Dispose();
                return bmp;
            }
            return bmp;
        }

        //decodeType  0  clip file 1   realtime 
        private void playVideo()
        {
            // Pins the video thread to the processor in mask cpu0.
            SetThreadAffinityMask(GetCurrentThread(), cpu0);
            // Retries init_ffmpeg for as long as isPlaying stays true; if playback is stopped
            // before it succeeds, the failure branch below shows the warning.
            while (isPlaying)//未退出
            {
                if (!isInitOk)
                {
                    int ret = init_ffmpeg(VdecodeType);
                    if (ret >= 0)
                    {
                        isInitOk = true;
                        break;
                    }
                }
                else
                {
                    break;
                }
            }

            if (!isInitOk)
            {
                GlobalVar.log.log("Initialize Decoder Failed!");
                // This message box is shown from the video thread, not from the UI thread.
                MessageBox.Show("Initialize Decoder Failed!", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }
            GlobalVar.IsGettingVideo = false;
            // Runs until StopPlay or the end of the clip sets playFinished, or until a newer
            // InitThread call replaces threadVideoPlay.
            while (!playFinished && threadVideoPlay == Thread.CurrentThread)//未退出
            {
                try
                {
                    deltaFpsTime = 0;
                    // While paused or with an empty list no frame is decoded, but deltaFpsTime
                    // stays 0, so the loop still sleeps the full FpsTime at the bottom.
                    if (FrameList.Count > 0 && isPlaying)
                    {
                        swVideo.Restart();
                        if (UserManulMoveFlag)
                        {
                            // After a seek, steps forward to the next type-1 frame because
                            // decoding starts from one; it stops at the last index if none
                            // follows.
                            while (FrameList[cureframeNo].frameType != 1)//从I帧开始解码
                            {
                                cureframeNo++;
                                if (cureframeNo >= FrameList.Count - 1)
                                {
                                    break;
                                }
                            }
                            UserManulMoveFlag = false;
                        }
                        // Rate and delay are recomputed for every frame, so a speed change takes
                        // effect from the next frame.
                        frameRate = FrameList[0].frameRate;
                        // For example, 25 fps gives 40 ms and 30 fps gives 33 ms. The integer cast
                        // drops the fraction. The faster and slower buttons scale that delay.
                        refsleep_tmp = (int)(1000 / frameRate);
                        FpsTime = (int)(refsleep_tmp / scalespeed);
                        IntPtr input = mallocIntPtr(FrameList[cureframeNo].frame);
                        // The frame bytes are copied to unmanaged memory for this call and freed
                        // as soon as it returns; the decoded picture stays in the decoder's own
                        // buffer.
                        int size = decode_frame(input, FrameList[cureframeNo].frame.Length, 0);
                        Marshal.FreeHGlobal(input);
                        eldecodeframe = swVideo.Elapsed.TotalMilliseconds;
                        swVideo.Restart();

                        // Sizes below 2 count as failure: nothing is shown and cureframeNo does
                        // not advance, so the same frame is decoded again on the next pass.
                        if (size >= 2)//解码成功
                        {
                            // The control belongs to the UI thread, so the frame is set through Invoke.
                            Bitmap frame = getVideoFrame();
                            imageBoxScreen.Invoke(new Action(() => { imageBoxScreen.Image = frame; }));
                            // A newer playback may have started while Invoke waited for the UI
                            // thread; its frame position is then left to its own thread.
                            if (threadVideoPlay != Thread.CurrentThread)
                            {
                                break;
                            }
                            playedframescount++;
                            cureframeNo++;
                        }
                        elshowfinish = swVideo.Elapsed.TotalMilliseconds;
                        swVideo.Stop();
                        // E.g. FpsTime 40 with 10 ms decode, 3 ms header and 7 ms display gives
                        // 20, so the loop sleeps 20 ms. elAddBmpHead keeps its previous value when
                        // a frame fails to decode.
                        deltaFpsTime = (int)(eldecodeframe + elAddBmpHead + elshowfinish);
                        // Once the last frame is shown, playFinished ends this loop. StopPlay
                        // touches controls, so it is queued on the UI thread with BeginInvoke.
                        if (cureframeNo == FrameList.Count)//超出文件末尾  退出线程  按钮init
                        {
                            playFinished = true;
                            statuspanel.BeginInvoke(new Action(() =>
                            {
                                StopPlay();
                            }));
                        }
                    }
                }
                catch (Exception ex)
                {
                    GlobalVar.log.log(ex.Message + "\r\n" + ex.StackTrace);
                }
                // When a frame took longer than FpsTime there is no sleep and the next frame
                // starts at once.
                if (FpsTime >= deltaFpsTime)
                {
                    Thread.Sleep(FpsTime - deltaFpsTime);
                }
            }
        }

        /// <summary>
        /// Copies the decoder's current RGB buffer, get_video_buffer_size bytes, into managed
        /// memory, prepends a BMP header and loads it as a vertically flipped Bitmap. It must
        /// follow a successful decode_frame. Restarting swVideo here separates the header time from
        /// the display time.
        /// </summary>
        Bitmap getVideoFrame()
        {
            IntPtr mem = get_video_frame();
            var iRgbLen = get_video_buffer_size();
            byte[] data = new byte[iRgbLen];
            Marshal.Copy(mem, data, 0, data.Length); //将指针所指向的非托管内存，已知长度的，复制到托管byte类型的数组中
            data = classAddBmpHead.AddBmpHead(data, GlobalVar.frameWidth, GlobalVar.frameHeight);
            elAddBmpHead = swVideo.Elapsed.TotalMilliseconds;
            swVideo.Restart();
            MemoryStream ms = new MemoryStream(data);
            Bitmap bmp = new Bitmap(ms);
            bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
            ms.Dispose();
            return bmp;
        }

        /// <summary>
        /// Audio chunk size in bytes: 160 × 2 = 320.
        /// </summary>
        int playsize = 160 * 2;
        private void playAudio()
        {
            // Pins the audio thread to the processor in mask cpu1.
            SetThreadAffinityMask(GetCurrentThread(), cpu1);
            while (!playFinished && threadAudioPlay == Thread.CurrentThread)
            {
                // There is no sleep between chunks; the loop sends the next chunk as soon as
                // PlayG711aBuf returns.
                if (isPlaying)
                {
                    // Stops when the next chunk would run past the end, so a partial last chunk is
                    // not played: with 1,000 bytes, chunks start at 0, 320 and 640, and the one at
                    // 960 would overrun. audiopos returns to 0.
                    if (audiopos + playsize > audioData.Length)//没有数据了
                    {
                        audiopos = 0;
                        break;
                    }
                    playsize = 160 * 2;
                    var result = GlobalVar.BytesSpliter(audioData, audiopos, playsize);
                    IntPtr input = mallocIntPtr(result);
                    PlayG711aBuf(input);
                    Marshal.FreeHGlobal(input);
                    audiopos += playsize;
                }
                else
                {
                    // While paused, checks isPlaying again every 100 ms.
                    Thread.Sleep(100);
                }
            }
            // Only the thread that is still current closes the audio output, so a thread retired
            // by a newer InitThread call leaves the new thread's audio running.
            if (threadAudioPlay == Thread.CurrentThread)
            {
                CloseAudio();
            }
        }

        int Sampling_Rate = 8000; int soundChannel = 1;
        int numofSamples = 8;
        byte[] tmpcache = new byte[dataCacheLen];
        object lockobj = new object();
        /// <summary>
        /// Formats six bytes as yyyy-MM-dd HH:mm:ss: the first byte counts years after 1900 and the
        /// rest are month, day, hour, minute and second, each zero-padded to two digits. The buffer
        /// needs at least six bytes.
        /// </summary>
        private string GetDateByBytes(byte[] buf)
        {
            return (buf[0] + 1900).ToString("d4") + "-" + buf[1].ToString("d2") + "-" + buf[2].ToString("d2") + " " + buf[3].ToString("d2") + ":" + buf[4].ToString("d2") + ":" + buf[5].ToString("d2");
        }
        #region 全局事件处理
        /// <summary>
        /// 鼠标左键按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toppanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Screen coordinates, so the drag delta does not change as the form moves under the
            // cursor.
            pt = System.Windows.Forms.Cursor.Position;
        }
        /// <summary>
        /// 拖动窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toppanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) //判断是否按下了鼠标左键
            {
                int moveX = System.Windows.Forms.Cursor.Position.X - pt.X; //本次移动鼠标的X坐标
                int moveY = System.Windows.Forms.Cursor.Position.Y - pt.Y; //鼠标移动后的Y坐标
                // E.g. a cursor move from (500, 300) to (510, 295) shifts the form by (10, −5); pt
                // is then reset so each MouseMove applies only its own delta.
                this.Location = new Point(this.Location.X + moveX, this.Location.Y + moveY);
                pt = System.Windows.Forms.Cursor.Position;//重置鼠标指针位置
            }
        }

        private void VideoPlayer_Load(object sender, EventArgs e)
        {
            SetPlaybtnCenter();
            // Applies the starting volume of 100: 65535 × 1.0 gives hex FFFF, and the four digits
            // are doubled to FFFFFFFF before conversion.
            long Volume = (int)(65535 * (volume / 100.0));
            string strV = Volume.ToString("X4");
            Volume = (long)GlobalVar.HexStringToInt64(strV + strV);
            SetVolume(Volume);
        }
        private void SetPlaybtnCenter()
        {
            // E.g. a 1280-wide form gives centre 640: play at 644, previous 560, slower 600,
            // faster 680 and next 720, all at y 23.
            int panelCenter = this.Width / 2;
            lb_play.Location = new Point(panelCenter + 4, 23);
            lb_previous.Location = new Point(panelCenter - 80, 23);
            lb_slower.Location = new Point(panelCenter - 40, 23);
            lb_faster.Location = new Point(panelCenter + 40, 23);
            lb_next.Location = new Point(panelCenter + 80, 23);
        }
        #endregion

        #region 文件操作
        private void lb_openFile_Click(object sender, EventArgs e)
        {
            OpenAndPlay();
        }

        /// <summary>
        /// Asks for a file, marks it as playing in videoList (appending it if no item has the same
        /// Name), reads it and splits it into frames and audio before starting playback. A
        /// cancelled dialog returns null and nothing plays, though scalespeed is reset first.
        /// </summary>
        private void OpenAndPlay()
        {
            VideoItem vip = PlayUtils.OpenFile();
            scalespeed = 1;
            if (vip != null)
            {
                vip.IsPlaying = true;
                bool isequal = false;
                foreach (VideoItem playitem in videoList)
                {
                    if (playitem.Name == vip.Name)
                    {
                        isequal = true;
                        playitem.IsPlaying = true;
                    }
                    else
                    {
                        playitem.IsPlaying = false;
                    }
                }
                if (!isequal)
                {
                    vip.Index = videoList.Count;
                    videoList.Add(vip);
                }
                // The whole file is held in memory while it is split.
                byte[] data = System.IO.File.ReadAllBytes(vip.Url);
                List<VideoFrame> secframelist;
                secframelist = new List<VideoFrame>();
                VideoDecode vd = new VideoDecode();
                // ReadFrame fills secframelist and returns the audio bytes.
                byte[] audiodata = vd.ReadFrame(data, ref secframelist);
                // Leading frames are dropped until the first frame of type 1. A file with no such
                // frame is not played.
                while (secframelist.Count > 0 && secframelist[0].frameType != 1)
                {
                    secframelist.Remove(secframelist[0]);
                }
                if (secframelist.Count < 1)
                {
                    return;
                }
                frameRate = secframelist[0].frameRate;
                // A non-numeric setting makes Convert.ToInt32 throw.
                VdecodeType = Convert.ToInt32(INIhelper.GetValue("VdecodeType"));
                FpsTime = (int)(1000 / frameRate);
                refsleep_tmp = FpsTime;
                OpenAndPlay(secframelist, audiodata);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="secframelist"></param>
        /// <param name="audio"></param>
        public void OpenAndPlay(List<VideoFrame> secframelist, byte[] audio)
        {
            // StopPlay resets the controls and positions first; OpenVideo then starts new threads,
            // and the old ones quit because the thread fields no longer name them.
            StopPlay();
            OpenVideo(secframelist, audio);
            Totalframes = secframelist.Count;
            // Callers drop the frames before the first I-frame, so the list is not empty here.
            frameRate = secframelist[0].frameRate;
            // Truncated: 1,510 frames at 25 fps gives 60 s, shown as 0:01:00.
            TotalSeconds = (int)(Totalframes / frameRate);
            // The bar's maximum is the clip length in seconds, so its value reads directly as a
            // time in the seek handlers.
            playerPgb_time.BeginInvoke(new Action(() => { playerPgb_time.MaxDM_Value = TotalSeconds; }));
            totalDur = SecToStrHMS(TotalSeconds);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="secframelist"></param>
        /// <param name="audio"></param>
        public void OpenVideo(List<VideoFrame> secframelist, byte[] audio)
        {
            // isPlaying is set first so the new video thread's init loop runs, and audioData is
            // set before StartPlay because InitThread decides from its length whether to start the
            // audio thread.
            timerUI.Enabled = false;//计时停止
            isPlaying = true;
            cureframeNo = 0;
            audiopos = 0;
            audioData = audio;
            StartPlay(secframelist);
            refsleep_tmp = FpsTime;
            timerUI.Enabled = true;
            // Shows the pause glyph because playback is now running.
            lb_play.DM_Key = DMSkin.Controls.DMLabelKey.media暂停;
            this.BringToFront();
            imageBoxScreen.Focus();
            InitPlayListView(playingItem);
        }

        /// <summary>
        /// Hours are not padded, so 3725 gives 1:02:05 and 59 gives 0:00:59; zero or negative input
        /// gives 00:00 with no hours part.
        /// </summary>
        private string SecToStrHMS(int secs)
        {
            if (secs <= 0)
                return "00:00";
            else
            {
                int hours = secs / 3600;
                int minutes = (secs % 3600) / 60;
                int seconds = secs % 60;
                return hours.ToString() + ":" + minutes.ToString("D2") + ":" + seconds.ToString("D2");
            }
        }
        #endregion

        public void InitPlayListView(VideoItem playingItem)
        {
        }


        private void timerUI_Tick(object sender, EventArgs e)
        {
            // Maps the frame index onto the bar's seconds scale; dividing by Totalframes − 5 puts
            // the bar at its maximum five frames before the end. E.g. frame 745 of 1,500 with a
            // maximum of 60 gives 745 / 1495 × 60 ≈ 29.9.
            playerPgb_time.DM_Value = cureframeNo / Convert.ToDouble(Totalframes - 5) * playerPgb_time.MaxDM_Value;
            // Elapsed time rounds up: frame 745 at 25 fps is 29.8 s, shown as 0:00:30.
            lb_time.Text = SecToStrHMS((int)Math.Ceiling((double)cureframeNo / frameRate)) + " / " + totalDur;//显示播放时间
            // After setlbSpdVisible resets the counter, the speed label stays for 31 more ticks,
            // about 6 seconds at the 200 ms interval, and is then hidden.
            if (lbspd.Visible && lbspdvcount <= 30)
            {
                lbspdvcount++;
            }
            else
            {
                lbspd.Visible = false;
            }
        }

        private void lb_stop_Click(object sender, EventArgs e)
        {
            StopPlay();
        }

        /// <summary>
        /// Resets the controls and position fields and sets playFinished, which ends both playback
        /// loops; the native decoder stays initialised. The UI thread calls it directly, and the
        /// video thread queues it with BeginInvoke at the end of a clip.
        /// </summary>
        public void StopPlay()
        {
            lb_play.DM_Key = DMSkin.Controls.DMLabelKey.media播放;
            playerPgb_time.DM_Value = 0;
            imageBoxScreen.Image = null;
            timerUI.Enabled = false;
            cureframeNo = 0;
            audiopos = 0;
            isPlaying = false;
            lb_time.Text = "00:00 / 00:00";
            foreach (VideoItem playitem in videoList)
            {
                playitem.IsPlaying = false;
            }
            scalespeed = 1;
            playFinished = true;
        }

        private void lb_max_Click(object sender, EventArgs e)
        {
            FullScreen();
        }

        /// <summary>
        /// Entering full screen maximises the form and moves both panels inside the picture box,
        /// hidden, so imageBoxScreen_MouseMove can show them near the edges; leaving it gives them
        /// back to the form and docks them again.
        /// </summary>
        public void FullScreen()
        {
            if (IfFullScreen)
            {
                this.WindowState = FormWindowState.Normal;
                toppanel.Visible = true;
                toppanel.Parent = this;
                toppanel.Dock = DockStyle.Top;
                statuspanel.Visible = true;
                statuspanel.Parent = this;
                statuspanel.Dock = DockStyle.Bottom;
                imageBoxScreen.Dock = DockStyle.Fill;
                IfFullScreen = false;
                lb_max.DM_Key = DMSkin.Controls.DMLabelKey.video全屏;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                imageBoxScreen.Dock = DockStyle.Fill;
                toppanel.Visible = false;
                toppanel.Parent = imageBoxScreen;
                toppanel.Dock = DockStyle.Top;
                statuspanel.Visible = false;
                statuspanel.Parent = imageBoxScreen;
                statuspanel.Dock = DockStyle.Bottom;
                IfFullScreen = true;
                lb_max.DM_Key = DMSkin.Controls.DMLabelKey.video退出全屏;
                timerUI.Enabled = true;
            }
            SetPlaybtnCenter();
        }

        private void toppanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MaxSizeWindow();
        }

        private void lb_Minwin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Ignored in full screen, where FullScreen has already maximised the form.
        /// </summary>
        private void lb_Maxwin_Click(object sender, EventArgs e)
        {
            if (IfFullScreen)
            {
                return;
            }
            MaxSizeWindow();
        }

        /// <summary>
        /// Toggles between the primary screen's working area and a 1280×720 window at the saved
        /// position; the restored size is always 1280×720, not the size the window had before.
        /// </summary>
        private void MaxSizeWindow()
        {
            if (isMaxSize)
            {
                this.Width = LastWidth;
                this.Height = LastHeight;
                this.Top = LastTop;
                this.Left = LastLeft;
                isMaxSize = false;
            }
            else
            {
                LastWidth = 1280;
                LastHeight = 720;
                LastTop = this.Top;
                LastLeft = this.Left;
                isMaxSize = true;

                this.Top = 0;
                this.Left = 0;
                this.Width = Screen.PrimaryScreen.WorkingArea.Width;
                this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            }
            SetPlaybtnCenter();
        }

        /// <summary>
        /// Clears isInitOk so the next playback calls init_ffmpeg again. With closeFlag false the
        /// form is only hidden and can be shown again; otherwise it is disposed and the application
        /// exits.
        /// </summary>
        private void lb_Closewin_Click(object sender, EventArgs e)
        {
            this.lb_play.DM_Key = DMSkin.Controls.DMLabelKey.media播放;
            playerPgb_time.DM_Value = 0;
            StopPlay();
            isInitOk = false;
            if (!closeFlag)
            {
                this.Hide();
            }
            else
            {
                this.Dispose();
                Application.Exit();
            }
        }

        /// <summary>
        /// Toggles pause, since both threads poll isPlaying. Resuming after the clip ended or after
        /// StopPlay starts fresh threads through ReStartPlay from frame 0.
        /// </summary>
        private void lb_play_Click(object sender, EventArgs e)
        {
            if (isPlaying)
            {
                isPlaying = false;
                this.lb_play.DM_Key = DMSkin.Controls.DMLabelKey.media播放;
            }
            else
            {
                isPlaying = true;
                this.lb_play.DM_Key = DMSkin.Controls.DMLabelKey.media暂停;
                if (playFinished)
                {
                    ReStartPlay();
                }
                timerUI.Enabled = true;
            }
        }

        /// <summary>
        /// Dragging starts only when the bar shows the hand cursor.
        /// </summary>
        private void pgb_vol_MouseDown(object sender, MouseEventArgs e)
        {
            if (pgb_vol.Cursor == Cursors.Hand)
            {
                IsMouseDown = true;
            }
        }
        private void pgb_vol_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMouseDown)
            {
                // The bar's DM_Value, 0 to 100, becomes the volume; e.g. 50 gives 32767, hex 7FFF,
                // doubled to 7FFF7FFF before HexStringToInt64.
                volume = (int)pgb_vol.DM_Value;
                long Volume = (int)(65535 * (volume / 100.0));
                string strV = Volume.ToString("X4");
                Volume = (long)GlobalVar.HexStringToInt64(strV + strV);
                SetVolume(Volume);
                UpdateVol();
            }
        }
        private void pgb_vol_MouseUp(object sender, MouseEventArgs e)
        {
            IsMouseDown = false;
        }
        /// <summary>
        /// Escape only leaves full screen; KeyPreview lets the form see the key before the focused
        /// control does.
        /// </summary>
        private void VideoPlayer_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            if (keyCode == Keys.Escape)
            {
                if (IfFullScreen)
                {
                    FullScreen();
                }
            }
        }

        #region 右侧面板的显示与隐藏
        /// <summary>
        /// In full screen, the status panel appears while the pointer is within 120 px of the
        /// picture box bottom and the top panel while it is within 70 px of the top; each is hidden
        /// otherwise.
        /// </summary>
        private void imageBoxScreen_MouseMove(object sender, MouseEventArgs e)
        {
            if (!(IfFullScreen || IfRightPanelHide))
            {
                return;
            }
            int CtnWidth = imageBoxScreen.Width;
            int CtnHeight = imageBoxScreen.Height;
            // Converts the screen position into picture-box coordinates to match CtnWidth and
            // CtnHeight.
            Point pt = imageBoxScreen.PointToClient(Control.MousePosition);//全局鼠标坐标  到窗体的坐标转换

            bool inBaseArea = pt.Y <= CtnHeight && pt.Y >= (CtnHeight - 120);
            bool inTopArea = pt.Y <= 70 && pt.Y >= 0;
            bool inRightPanelArea = pt.X <= CtnWidth && pt.X >= CtnWidth - 220;
            if (IfFullScreen)
            {
                if (inBaseArea)
                {
                    statuspanel.Visible = true;
                    statuspanel.Refresh();
                    statuspanel.Focus();
                }
                else
                {
                    if (statuspanel.Visible)
                    {
                        statuspanel.Visible = false;
                    }
                }
                if (inTopArea)
                {
                    toppanel.Visible = true;
                    toppanel.Refresh();
                    toppanel.Focus();
                }
                else
                {
                    if (toppanel.Visible)
                        toppanel.Visible = false;
                }
            }

        }
        #endregion
        
        /// <summary>
        /// Only clicks at least 12 px from either end and with y between 8 and 20 count. With the
        /// designer width of 80 the usable span is 56 px, so x 40 gives (40 − 12) × 100 / 56 = 50
        /// and x 68 gives 100.
        /// </summary>
        private void pgb_vol_Click(object sender, EventArgs e)
        {
            int shift_x = 12;
            int shift_y = 12;
            int pBarLenth = pgb_vol.Size.Width;
            Point pt = pgb_vol.PointToClient(Control.MousePosition);//全局鼠标坐标  到窗体的坐标转换
            bool inBar = pt.Y <= 20 && pt.Y >= 8;
            if (pt.X >= shift_x && pt.X <= (pBarLenth - shift_x) && inBar)
            {
                int valueLen = (pt.X - shift_x);
                int BarLen = pBarLenth - shift_x - shift_y;
                int BarMax = 100;
                volume = (int)(1.0 * BarMax * (valueLen) / BarLen);
                pgb_vol.DM_Value = volume;
                long Volume = (int)(65535 * (volume / 100.0));
                string strV = Volume.ToString("X4");
                Volume = (long)GlobalVar.HexStringToInt64(strV + strV);
                SetVolume(Volume);
            }
        }

        /// <summary>
        /// Highlights the hovered icon; MouseLeave sets it back to white on a transparent
        /// background.
        /// </summary>
        private void btns_MouseEnter(object sender, EventArgs e)
        {
            (sender as DMSkin.Controls.DMLabel).DM_Color = Color.DeepSkyBlue;
        }

        private void btns_MouseLeave(object sender, EventArgs e)
        {
            DMSkin.Controls.DMLabel dbtn = (sender as DMSkin.Controls.DMLabel);
            dbtn.DM_Color = Color.White;
            dbtn.BackColor = Color.Transparent;
        }

        private void lb_Closewin_MouseEnter(object sender, EventArgs e)
        {
            (sender as DMSkin.Controls.DMLabel).BackColor = Color.Red;
        }

        /// <summary>
        /// Marks the videoList entry whose Name equals the clicked item's text as playing and all
        /// others as not, then shows the pause glyph; it starts no playback itself.
        /// </summary>
        private void list_play_ItemClick(object sender, EventArgs e)
        {
            DMPlay.Item feature = (DMPlay.Item)sender;//item 我们播放列表的单个项
            foreach (VideoItem playitem in videoList)
            {
                if (playitem.Name == feature.Text)
                {
                    playitem.IsPlaying = true;
                }
                else
                {
                    playitem.IsPlaying = false;
                }
            }
            this.lb_play.DM_Key = DMSkin.Controls.DMLabelKey.media暂停;
        }

        /// <summary>
        /// Right click opens the context menu at the cursor; with an empty list the open-location
        /// item is disabled, and it stays disabled until a right click on an item enables it again.
        /// </summary>
        private void list_play_MouseClick(object sender, MouseEventArgs e)//界面右侧  点击触发
        {
            if (e.Button == MouseButtons.Right)
            {
                int x = this.PointToClient(Control.MousePosition).X;//鼠标的X坐标  相对整个窗体
                int y = this.PointToClient(Control.MousePosition).Y;//鼠标的
                metroContextMenu1.Show(this, new Point(x, y));  //右键菜单弹出
                if (videoList.Count == 0)
                {
                    metroContextMenu1.Items["打开视频位置ToolStripMenuItem"].Enabled = false;
                }
            }

        }

        /// <summary>
        /// Remembers the first entry whose Name matches in currItem for the menu actions. The
        /// handler expects e to be MouseEventArgs.
        /// </summary>
        private void list_play_rightItemClick(object sender, EventArgs e)
        {
            if ((e as MouseEventArgs).Button == MouseButtons.Right)
            {
                DMPlay.Item feature = (DMPlay.Item)sender;
                foreach (VideoItem playitem in videoList)
                {
                    if (playitem.Name == feature.Text)
                    {
                        currItem = playitem;
                        if (feature.OnLine)
                        {
                            currItem.IsPlaying = true;
                        }
                        break;
                    }
                }
                int x = this.PointToClient(Control.MousePosition).X;//鼠标的X坐标  相对整个窗体
                int y = this.PointToClient(Control.MousePosition).Y;//鼠标的
                删除当前视频ToolStripMenuItem.Enabled = true;
                metroContextMenu1.Show(this, new Point(x, y));  //右键菜单弹出
                metroContextMenu1.Items["打开视频位置ToolStripMenuItem"].Enabled = true;
            }
        }

        private void 播放toolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 打开视频ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenAndPlay();
        }

        /// <summary>
        /// Adds each file under the chosen folder that passes PlayHelper.isRightExt and whose Name
        /// is not in the list yet; a file is skipped on a matching Name even when its path differs.
        /// </summary>
        private void 打开文件夹ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            if (folder.ShowDialog() == DialogResult.OK)
            {
                bool isEqual = false;
                PlayHelper.LoopFolder(folder.SelectedPath, (file) =>
                 {
                     VideoItem item = new VideoItem(file.Name, file.FullName);
                     if (PlayHelper.isRightExt(item))
                     {
                         isEqual = false;
                         foreach (VideoItem existing in videoList)
                         {
                             if (existing.Name == item.Name)
                             {
                                 isEqual = true;
                                 break;
                             }
                         }
                         if (!isEqual)
                         {
                             item.Index = videoList.Count;
                             videoList.Add(item);
                         }
                     }
                 });
                InitPlayListView(playingItem);
            }
        }

        private void 删除当前视频ToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
        }

        private void 清空视频列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
             
        }

        private void 打开视频位置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        private void lb_previous_Click(object sender, EventArgs e)
        {

        }

        private void lb_next_Click(object sender, EventArgs e)
        {

        }

        private void lb_set_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The rendering settings affect only this Paint call's Graphics; the fill covers a 30 px
        /// strip across the top, starting one pixel outside the corner.
        /// </summary>
        private void VideoPlayer_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.InterpolationMode = InterpolationMode.Bilinear;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;//指定用于消除锯齿的方式
            e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;//文本呈现模式
            e.Graphics.FillRectangle(sb, -1, -1, this.Width + 30, 30);

        }

        private void lb_admin_Click(object sender, EventArgs e)
        {
        }

        private void lb_Convert_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Seeks on click: the audio offset comes from the click's x over the full bar width, while
        /// the frame index is the bar's current DM_Value in seconds times frameRate, e.g. 20 at 25
        /// fps gives frame 500. Clicks need y between 8 and 20 and x at least 10 px from either
        /// end.
        /// </summary>
        private void playerPgb_time_Click(object sender, EventArgs e)
        {
            if (Totalframes == 0) return;
            int shift_x = 10;
            int shift_y = 10;
            int pBarLenth = playerPgb_time.Size.Width;
            Point pt = playerPgb_time.PointToClient(Control.MousePosition);//全局鼠标坐标  到窗体的坐标转换
            bool inBar = pt.Y <= 20 && pt.Y >= 8;
            if (pt.X >= shift_x && pt.X <= (pBarLenth - shift_y) && inBar)
            {

                int valueLen = (pt.X - shift_x);
                int BarLen = pBarLenth;

                audiopos = (int)(audioData.Length * (1.0 * valueLen) / BarLen);
                refCurSecond = playerPgb_time.DM_Value;
                refCurFrameNo = refCurSecond * frameRate;

                cureframeNo = (int)refCurFrameNo;
                timerUI.Enabled = true;
                isPlaying = true;
                UserManulMoveFlag = true;
                fpstmp = cureframeNo;
            }
        }

        /// <summary>
        /// Pressing on the hand cursor pauses both threads and the timer while the bar is dragged;
        /// MouseUp resumes at the released position.
        /// </summary>
        private void playerPgb_time_MouseDown(object sender, MouseEventArgs e)
        {
            if (playerPgb_time.Cursor == Cursors.Hand)
            {
                IsMouseDown = true;
                timerUI.Stop();
                if (isPlaying)
                {
                    isPlaying = false;
                }
            }
        }

        /// <summary>
        /// Converts the bar's value into positions in proportion: value 30 of a maximum of 60, with
        /// 80,000 audio bytes, 60 s and 25 fps, gives audiopos 40,000, second 30 and frame 750.
        /// UserManulMoveFlag then makes the video loop move on to the next type-1 frame. Without
        /// audio it returns before resuming.
        /// </summary>
        private void playerPgb_time_MouseUp(object sender, MouseEventArgs e)
        {
            if (audioData == null) return;
            IsMouseDown = false;
            double currValue = playerPgb_time.DM_Value;
            audiopos = (int)(audioData.Length * currValue / playerPgb_time.MaxDM_Value);
            refCurSecond = currValue / playerPgb_time.MaxDM_Value * TotalSeconds;
            refCurFrameNo = refCurSecond * frameRate;
            cureframeNo = (int)refCurFrameNo;
            timerUI.Start();
            isPlaying = true;
            UserManulMoveFlag = true;
            fpstmp = cureframeNo;
        }
        /// <summary>
        /// Playback speed factor, kept between 0.1 and 2.0 by the buttons in steps of 0.1; FpsTime
        /// is the unscaled delay divided by it.
        /// </summary>
        double scalespeed = 1.0;
        private void lb_slower_Click(object sender, EventArgs e)
        {
            if (scalespeed <= 0.1)
            {
                return;
            }
            else
            {
                scalespeed -= 0.1;
                // E.g. a 40 ms frame at 0.5 gives 80 ms, and at 2.0 gives 20 ms.
                FpsTime = (int)(refsleep_tmp / scalespeed);
                setlbSpdVisible();
            }
        }

        private void lb_faster_Click(object sender, EventArgs e)
        {
            if (scalespeed >= 2.0)
            {
                return;
            }
            else
            {
                scalespeed += 0.1;
                FpsTime = (int)(refsleep_tmp / scalespeed);
                setlbSpdVisible();
            }
        }

        private void lb_jietu_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Shows the new speed and resets the counter that timerUI_Tick uses to hide the label.
        /// </summary>
        void setlbSpdVisible()
        {
            lbspd.Text = "Playing speed x" + scalespeed;
            lbspd.Visible = true;
            lbspdvcount = 0;
        }

        private void btns_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void imageBoxScreen_Click(object sender, EventArgs e)
        {

        }

        private void btns_MouseUp(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// 0 shows the mute icon, 1 to 50 the low icon, and anything else the loud icon.
        /// </summary>
        public void UpdateVol()
        {
            if (volume == 0)
            {
                lb_vol.DM_Key = DMSkin.Controls.DMLabelKey.mute_1;
            }
            else if (volume > 0 && volume <= 30)
            {
                lb_vol.DM_Key = DMSkin.Controls.DMLabelKey.voice_1;
            }
            else if (volume > 30 && volume <= 50)
            {
                lb_vol.DM_Key = DMSkin.Controls.DMLabelKey.voice_1;
            }
            else
            {
                lb_vol.DM_Key = DMSkin.Controls.DMLabelKey.media音量大x3;
            }
        }

        /// <summary>
        /// Cancelling the close keeps the form object alive; the window is only hidden and can be
        /// shown again.
        /// </summary>
        private void VideoPlayerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }
    }
}
