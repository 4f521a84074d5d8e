// Stand-in for the DMSkin control library's DMButtonMinLight: the minimise button of the main
// window's dark title bar. It draws a light horizontal bar and lights up under the mouse.

using System;
using System.Drawing;
using System.Windows.Forms;

namespace DMSkin.Controls
{
    /// <summary>
    /// A title bar button showing the minimise sign, a horizontal bar, in a light colour.
    /// </summary>
    public class DMButtonMinLight : DMButton
    {
        public DMButtonMinLight()
        {
            this.DM_NormalColor = Color.Transparent;
            this.DM_MoveColor = Color.FromArgb(64, 255, 255, 255);
            this.DM_DownColor = Color.FromArgb(96, 255, 255, 255);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int half = Math.Min(this.Width, this.Height) / 4;
            int x = this.Width / 2;
            int y = this.Height / 2;
            using (SolidBrush brush = new SolidBrush(Color.Gainsboro))
            {
                e.Graphics.FillRectangle(brush, x - half, y - 1, half * 2, 2);
            }
        }
    }
}
