using System;
using System.Windows.Forms;

namespace VideoPlayer
{
    /// <summary>
    /// The program's first window: the card's blockfs folder and the decoder type given to
    /// init_ffmpeg, both kept in config.ini. Opened from MenuForm, OK only saves and closes.
    /// </summary>
    public partial class SettingForm : Form
    {
        public SettingForm()
        {
            InitializeComponent();
            string url = INIhelper.GetValue("sdcardUrl");
            txt_path.Text = url == "" ? GlobalVar.sdcardUrl : url;
            //0 clip file 1 realtime
            cmb_decodeType.SelectedIndex = INIhelper.GetValue("VdecodeType") == "1" ? 1 : 0;
        }

        private void btn_browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.SelectedPath = txt_path.Text;
            if (folder.ShowDialog() == DialogResult.OK)
            {
                txt_path.Text = folder.SelectedPath;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            INIhelper.SetValue("sdcardUrl", txt_path.Text);
            INIhelper.SetValue("VdecodeType", cmb_decodeType.SelectedIndex.ToString());
            string url = txt_path.Text;
            if (!url.EndsWith("\\") && !url.EndsWith("/"))
            {
                url += System.IO.Path.DirectorySeparatorChar;
            }
            GlobalVar.sdcardUrl = url;
            GlobalVar.rootfileurl = url + "rootfile";
            GlobalVar.picindexurl = url + "picindex";
            GlobalVar.vidindexurl = url + "vidindex";
            //块文件名为 d + 六位块号
            GlobalVar.videoFileUrl_h = url + "d";
            GlobalVar.imageFileUrl_h = url + "d";
            if (this.Owner is MenuForm)
            {
                this.Close();
                return;
            }
            // At the program's start this form is the one Application.Run waits on, so it stays
            // hidden; MenuForm's close button ends the program.
            this.Hide();
            new MenuForm().Show();
        }
    }
}
