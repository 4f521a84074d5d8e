/*
 * A custom-painted seek bar. The owner sets a maximum, a played value and a buffered value, and
 * OnPaint draws three stacked fills inside a 10-pixel inset, plus an optional round knob. The
 * mouse handlers wired in Initmethod turn a horizontal position back into a value using the same
 * inset, so painting and hit mapping must keep the same 10-pixel margins. The knob rectangle
 * computed during painting is stored in rect, and MouseDown tests against it, so dragging in Slide
 * mode depends on a paint having happened first. Every appearance setter calls Invalidate so the
 * next paint picks up the change.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace VideoPlayer.PlayProgressBar
{

    [ToolboxItem(true)]
    public class PlayerProgressBar : Control
    {
        /// <summary>
        /// Field defaults are set first so the first paint sees them; Initmethod then sizes the
        /// control and hooks up the mouse events.
        /// </summary>
        public PlayerProgressBar()
        {
            //Init
            backColor = Color.Silver;
            blockColor = Color.Aqua;
            drawRound = true;
            roundColor = Color.Silver;

            roundSize = 10;
            // With the default height of 25 the bar spans y 10 to 15, so a 10-pixel knob at y 7
            // spans 7 to 17 and sits roughly centred on the bar.
            roundY = 7;
            roundX = 2;
            Initmethod();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Opaque, false);
            // WinForms accepts Transparent as BackColor only after SupportsTransparentBackColor
            // has been set above. Control.BackColor stays transparent, while the bar's own fill
            // colour lives in DM_BackColor.
            this.BackColor = Color.Transparent;
            this.UpdateStyles();
        }

        /// <summary>
        ///  进度条整体背景色
        /// </summary>
        [Description("进度条整体背景色")]
        public Color DM_BackColor
        {
            get { return this.backColor; }
            set { this.backColor = value; this.Invalidate(); }
        }
        /// <summary>
        ///  进度条到达的进度背景色
        /// </summary>
        [Description("进度条到达的进度背景色")]
        public Color DM_BlockColor
        {
            get { return this.blockColor; }
            set { this.blockColor = value; this.Invalidate(); }
        }
        /// <summary>
        /// 滑动块
        /// </summary>
        public bool DM_DrawRound
        {
            get { return this.drawRound; }
            set { this.drawRound = value; this.Invalidate(); }
        }
        /// <summary>
        /// 滑动块颜色
        /// </summary>
        [Description("进度条滑动块的颜色")]
        public Color DM_RoundColor
        {
            get { return this.roundColor; }
            set { this.roundColor = value; this.Invalidate(); }
        }
        /// <summary>
        /// 滑动块大小
        /// </summary>
        [Description("进度条滑动块的大小")]
        public int DM_RoundSize
        {
            get { return this.roundSize; }
            set { this.roundSize = value; this.Invalidate(); }
        }
        /// <summary>
        /// 滑动块Y坐标
        /// </summary>
        [Description("进度条滑动块的Y偏移坐标")]
        public int DM_RoundY
        {
            get { return this.roundY; }
            set { this.roundY = value; this.Invalidate(); }
        }
        /// <summary>
        /// 滑动块X坐标
        /// </summary>
        [Description("进度条滑动块的X偏移坐标")]
        public int DM_RoundX
        {
            get { return this.roundX; }
            set { this.roundX = value; this.Invalidate(); }
        }

        [Description("缓冲进度颜色")]
        public Color DM_BufferColor
        {
            get { return this.bufferColor; }
            set { this.bufferColor = value; this.Invalidate(); }
        }
        /// <summary>
        /// 进度值
        /// </summary>
        [Description("当前进度")]
        public double DM_Value
        {
            get { return this.dmValue; }
            set
            {
                // Clamped to 0..MaxDM_Value, so click and drag positions outside the inset need no
                // checks of their own; for example, -20 stores 0.
                if (value < 0)
                    this.dmValue = 0;
                else if (value > this.maxdmValue)
                    this.dmValue = this.maxdmValue;
                else
                    this.dmValue = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 最大值
        /// </summary>
        [Description("进度条最大值")]
        public double MaxDM_Value
        {
            get { return this.maxdmValue; }
            set
            {
                // Zero becomes 1 so the divisions in OnPaint never divide by zero. The current and
                // buffered values are not re-clamped to the new maximum, and no repaint is
                // requested here.
                this.maxdmValue = value;
                if (this.maxdmValue == 0)
                    this.maxdmValue = 1;
            }
        }
        [Description("操作模式:Click点击，Slide拖动")]
        public OperationModel Dm_OperationModel
        {
            // Starts as Slide, the first enum value. A click sets the value in any mode; only
            // dragging depends on the mode.
            get { return this.operationModel; }
            set { this.operationModel = value; }
        }
        public double DM_BufferValue
        {
            get
            {
                return bufferValue;
            }
            set
            {
                // Clamped against the maximum in force at the moment it is set, the same way as
                // DM_Value.
                if (value < 0)
                    this.bufferValue = 0;
                else if (value > this.maxdmValue)
                    this.bufferValue = this.maxdmValue;
                else
                    this.bufferValue = value;
                this.Invalidate();
            }
        }



        #region 对象方法
        private void DMProgressBar_MouseClick(object sender, MouseEventArgs e)
        {
            // Maps x back through the 10-pixel inset. With the default width of 302 and a maximum
            // of 100, x = 151 gives 141 / 282 × 100 = 50. An x below 10 goes negative and DM_Value
            // clamps it to 0.
            DM_Value = ((Convert.ToDouble(e.X - 10) / Convert.ToDouble(this.Width - 20)) * this.maxdmValue);
            this.Invalidate();
        }
        private void DMProgressBar_MouseDown(object sender, MouseEventArgs e)
        {
            // rect holds the knob bounds from the last paint. In Slide mode a press must land on
            // the knob to start a drag; in UpAndDown mode any press does.
            if (rect.Contains(e.Location) || Dm_OperationModel == OperationModel.UpAndDown)
            {
                mouseDown = true;
            }
        }

        /// <summary>
        /// Called once from the constructor; calling it again would subscribe each handler a second
        /// time.
        /// </summary>
        private void Initmethod()
        {
            this.SuspendLayout();

            this.Size = new System.Drawing.Size(302, 25);
            this.MouseClick += new MouseEventHandler(this.DMProgressBar_MouseClick);
            this.MouseDown += new MouseEventHandler(this.DMProgressBar_MouseDown);
            this.MouseMove += new MouseEventHandler(this.DMProgressBar_MouseMove);
            this.MouseUp += new MouseEventHandler(this.DMProgressBar_MouseUp);
            this.ResumeLayout(false);

        }

        private void DMProgressBar_MouseMove(object sender, MouseEventArgs e)
        {

            // Click mode ignores movement, so in that mode the value changes only through
            // MouseClick.
            if (Dm_OperationModel != OperationModel.Click)
            {
                // The hand cursor stays on while dragging, even after the pointer leaves the knob.
                // In UpAndDown the whole bar takes a press and a drag.
                if (rect.Contains(e.Location) || Dm_OperationModel == OperationModel.UpAndDown)
                    this.Cursor = Cursors.Hand;
                else if (!mouseDown)
                    this.Cursor = Cursors.Default;
                if (mouseDown)
                {
                    // Same position-to-value mapping as the click handler, including clamping
                    // through DM_Value.
                    DM_Value = ((Convert.ToDouble(e.X - 10) / Convert.ToDouble(this.Width - 20)) * this.maxdmValue);
                    this.Invalidate();
                }
            }
        }

        void DMProgressBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Cleared on any release, so a later move without a press doesn't keep dragging.
            mouseDown = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // Inset 10 pixels on every side; at the default 302×25 this is a 282×5 rectangle at
            // (10,10).
            Rectangle Rect = new System.Drawing.Rectangle(this.ClientRectangle.X + 10, this.ClientRectangle.Y + 10, this.ClientRectangle.Width - 20, this.ClientRectangle.Height - 20);
            // Same denominator as the mouse mapping, so a click at a fill's right edge maps back
            // to that fill's value.
            double width = (this.Width - 20);
            using (SolidBrush brush = new SolidBrush(backColor)) g.FillRectangle(brush, Rect);
            // The buffered fill is drawn first so the played fill paints over it. Both widths are
            // width × value / max; for example, 282 × 30 / 100 = 84.6, which rounds to 85.
            using (SolidBrush brush = new SolidBrush(bufferColor)) g.FillRectangle(brush, new Rectangle(Rect.X, Rect.Y, Convert.ToInt32(width * (DM_BufferValue / maxdmValue)), Rect.Height));
            using (SolidBrush brush = new SolidBrush(blockColor)) g.FillRectangle(brush, new Rectangle(Rect.X, Rect.Y, Convert.ToInt32(width * (DM_Value / maxdmValue)), Rect.Height));

            if (drawRound)
            {
                // x is measured from the control's left edge rather than Rect.X, so the knob sits
                // at fill width + roundX. With the defaults and a fill of 141 it spans x 143 to
                // 153, while the fill ends at 151. When drawRound is false, rect keeps its last
                // value.
                rect = new Rectangle(Convert.ToInt32(width * (DM_Value / maxdmValue)) + roundX, roundY, roundSize, roundSize);
                using (SolidBrush brush = new SolidBrush(roundColor)) g.FillEllipse(brush, rect);
            }
        }


        #endregion

        #region 成员变量
        private System.Drawing.Color backColor;
        private System.Drawing.Color blockColor;
        private bool drawRound;
        private System.Drawing.Color roundColor;
        private int roundSize;
        private int roundY;
        private int roundX;
        private Color bufferColor;
        private double dmValue;
        private double maxdmValue = 100;
        private OperationModel operationModel;
        private double bufferValue;
        /// <summary>
        /// Empty until the first paint with drawRound true.
        /// </summary>
        private Rectangle rect;
        /// <summary>
        /// Set by MouseDown and cleared by MouseUp; MouseMove drags only while it is true.
        /// </summary>
        private bool mouseDown;
        /// <summary>
        /// 操作模式
        /// </summary>
        public enum OperationModel
        {
            Slide,
            /// <summary>
            /// Movement is ignored; only clicks set the value.
            /// </summary>
            Click,
            /// <summary>
            /// 按下即拖动: the value follows the pointer from any press on the bar until release
            /// </summary>
            UpAndDown
        }

        private IContainer iContainer;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && iContainer != null)
                iContainer.Dispose();
            base.Dispose(disposing);
        }

    }
}
