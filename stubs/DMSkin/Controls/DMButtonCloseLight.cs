// Stand-in for the DMSkin control library's DMButtonCloseLight: the close button of the main
// window's dark title bar. It draws a light cross and turns red under the mouse.

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DMSkin.Controls
{
    /// <summary>
    /// A title bar button showing the close sign, a cross, in a light colour.
    /// </summary>
    public class DMButtonCloseLight : DMButton
    {
        public DMButtonCloseLight()
        {
            this.DM_NormalColor = Color.Transparent;
            this.DM_MoveColor = Color.FromArgb(232, 17, 35);
            this.DM_DownColor = Color.FromArgb(241, 112, 122);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int half = Math.Min(this.Width, this.Height) / 4;
            int x = this.Width / 2;
            int y = this.Height / 2;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(Color.Gainsboro, 1.5F))
            {
                e.Graphics.DrawLine(pen, x - half, y - half, x + half, y + half);
                e.Graphics.DrawLine(pen, x - half, y + half, x + half, y - half);
            }
        }
    }
}
