using System.Drawing;
using System.Windows.Forms;

namespace VideoPlayer
{
    /// <summary>
    /// 大图预览窗口: a resizable window that shows the picture whole, scaled to fit.
    /// </summary>
    public class ShowPicForm : Form
    {
        public ShowPicForm(Bitmap bmp)
        {
            this.Text = "Image";
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            this.ClientSize = new Size(System.Math.Min(bmp.Width, screen.Width * 9 / 10), System.Math.Min(bmp.Height, screen.Height * 9 / 10));
            PictureBox pic = new PictureBox();
            pic.Dock = DockStyle.Fill;
            pic.SizeMode = PictureBoxSizeMode.Zoom;
            pic.BackColor = Color.Black;
            pic.Image = bmp;
            this.Controls.Add(pic);
        }
    }
}
