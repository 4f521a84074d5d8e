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
            // Three quarters of the screen; the picture is scaled to fit as the window is resized.
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            this.ClientSize = new Size(screen.Width * 3 / 4, screen.Height * 3 / 4);
            PictureBox pic = new PictureBox();
            pic.Dock = DockStyle.Fill;
            pic.SizeMode = PictureBoxSizeMode.Zoom;
            pic.BackColor = Color.Black;
            pic.Image = bmp;
            this.Controls.Add(pic);
        }
    }
}
