using System.Drawing;
using System.Windows.Forms;

namespace VideoPlayer
{
    /// <summary>
    /// A small borderless window that tells the user to wait while the card is read or a clip is
    /// fetched.
    /// </summary>
    public class FrmWaiting : Form
    {
        private Label lb_msg = new Label();

        public FrmWaiting()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Size = new Size(420, 80);
            this.BackColor = Color.FromArgb(18, 18, 18);
            lb_msg.Dock = DockStyle.Fill;
            lb_msg.TextAlign = ContentAlignment.MiddleCenter;
            lb_msg.ForeColor = Color.White;
            lb_msg.Font = new Font("Calibri", 12F, FontStyle.Bold);
            this.Controls.Add(lb_msg);
        }

        public void ShowMsg(string msg)
        {
            lb_msg.Text = msg;
            this.Show();
            this.BringToFront();
            // Painted at once, since the card may be read on this same thread right after.
            this.Refresh();
        }
    }
}
