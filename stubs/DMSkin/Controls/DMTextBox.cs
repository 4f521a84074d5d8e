// Stand-in for the DMSkin control library's DMTextBox: a text box that shows a greyed hint,
// WaterText, while it is empty and does not have the focus.

using System;
using System.Drawing;
using System.Windows.Forms;

namespace DMSkin.Controls
{
    /// <summary>
    /// A text box with a hint drawn over it while it is empty and not focused.
    /// </summary>
    public class DMTextBox : TextBox
    {
        /// <summary>
        /// The window message after which the box has painted itself.
        /// </summary>
        private const int WM_PAINT = 0x000F;

        /// <summary>
        /// The hint shown while the box is empty and not focused.
        /// </summary>
        public string WaterText
        {
            get { return this.waterText; }
            set { this.waterText = value ?? string.Empty; this.Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && this.ShowsWaterText())
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    TextRenderer.DrawText(g, this.waterText, this.Font, this.ClientRectangle, this.HintColor(), this.BackColor, this.HintFormat());
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            this.Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            this.Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            this.Invalidate();
            base.OnLostFocus(e);
        }

        private bool ShowsWaterText()
        {
            return this.waterText.Length > 0 && this.TextLength == 0 && !this.Focused;
        }

        /// <summary>
        /// The hint's grey: halfway between the text colour and the background, so it shows on
        /// a dark box as on a light one.
        /// </summary>
        private Color HintColor()
        {
            Color fore = this.ForeColor;
            Color back = this.BackColor;
            return Color.FromArgb((fore.R + back.R) / 2, (fore.G + back.G) / 2, (fore.B + back.B) / 2);
        }

        /// <summary>
        /// Places the hint where the box would put its text.
        /// </summary>
        private TextFormatFlags HintFormat()
        {
            TextFormatFlags flags = TextFormatFlags.TextBoxControl | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            switch (this.TextAlign)
            {
                case HorizontalAlignment.Center:
                    return flags | TextFormatFlags.HorizontalCenter;
                case HorizontalAlignment.Right:
                    return flags | TextFormatFlags.Right;
                default:
                    return flags | TextFormatFlags.Left;
            }
        }

        private string waterText = string.Empty;
    }
}
