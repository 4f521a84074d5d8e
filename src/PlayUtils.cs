using System.Windows.Forms;

namespace VideoPlayer
{
    public class PlayUtils
    {
        /// <summary>
        /// Asks for a file; null on cancel or when the player can't parse it.
        /// </summary>
        public static VideoItem OpenFile()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "TF card block files|d*|All files|*";
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            VideoItem item = new VideoItem(System.IO.Path.GetFileName(ofd.FileName), ofd.FileName);
            return PlayHelper.isRightExt(item) ? item : null;
        }
    }
}
