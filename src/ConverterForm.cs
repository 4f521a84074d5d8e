using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace VideoPlayer
{
    /// <summary>
    /// Exports the card's recordings between two times as an MP4: the records' H.265 frames and
    /// G.711 A-law sound are gathered in list order, then the ffmpeg program puts them in one file.
    /// </summary>
    public partial class ConverterForm : Form
    {
        const int blockFileLength = 128 * 1024 * 1024;
        VideoDecode vidAnalysis = new VideoDecode();

        public ConverterForm(MenuForm menu)
        {
            InitializeComponent();
            this.Owner = menu;
        }

        private void btn_browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            if (folder.ShowDialog() == DialogResult.OK)
            {
                txt_folder.Text = folder.SelectedPath;
            }
        }

        private void btn_convert_Click(object sender, EventArgs e)
        {
            int start = GlobalVar.ConvertDateTimeInt(dtp_start.Value);
            int stop = GlobalVar.ConvertDateTimeInt(dtp_end.Value);
            List<stGxxbfs_Index_record> records = GlobalVar.vidRecordList.FindAll(r => r.u32TimeStamp >= start && r.u32TimeStamp <= stop);
            if (records.Count < 1)
            {
                MessageBox.Show("There are no recordings in this span.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string mp4 = Path.Combine(txt_folder.Text, dtp_start.Value.ToString("yyyyMMddHHmmss") + ".mp4");
            int row = dgv_list.Rows.Add(mp4, dtp_start.Value.ToString("yyyy-MM-dd HH:mm:ss") + " - " + dtp_end.Value.ToString("yyyy-MM-dd HH:mm:ss"), 0);
            Thread t = new Thread(() => ConvertToMp4(records, mp4, row));
            t.IsBackground = true;
            t.Start();
        }

        private void ConvertToMp4(List<stGxxbfs_Index_record> records, string mp4, int row)
        {
            string h265 = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(mp4) + ".h265");
            string g711 = Path.ChangeExtension(h265, ".g711");
            try
            {
                int frameRate = 0;
                byte[] remainData = null;
                using (FileStream video = File.Create(h265))
                using (FileStream audio = File.Create(g711))
                {
                    for (int i = 0; i < records.Count; i++)
                    {
                        byte[] data = ReadRecord(records[i]);
                        // A record cut at the end of the last read comes first in this one.
                        if (remainData != null)
                        {
                            data = GlobalVar.BytesSplicer(remainData, data);
                        }
                        List<VideoFrame> frames = new List<VideoFrame>();
                        byte[] audioData = vidAnalysis.ReadFrame_Convert(data, ref frames, out remainData);
                        foreach (VideoFrame frame in frames)
                        {
                            video.Write(frame.frame, 0, frame.frame.Length);
                            frameRate = frame.frameRate;
                        }
                        // As in the player, 10 bytes or fewer means the read held no sound.
                        if (audioData.Length > 10)
                        {
                            audio.Write(audioData, 0, audioData.Length);
                        }
                        SetProgress(row, (i + 1) * 90 / records.Count);
                    }
                }
                string args = string.Format("-y -loglevel error -framerate {0} -f hevc -i \"{1}\"", frameRate, h265);
                if (new FileInfo(g711).Length > 0)
                {
                    args += string.Format(" -f alaw -ar 8000 -ac 1 -i \"{0}\" -c:a aac", g711);
                }
                ProcessStartInfo psi = new ProcessStartInfo("ffmpeg", args + string.Format(" -c:v copy \"{0}\"", mp4));
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                using (Process p = Process.Start(psi))
                {
                    p.WaitForExit();
                    if (p.ExitCode != 0)
                    {
                        throw new Exception("ffmpeg exited with " + p.ExitCode);
                    }
                }
                SetProgress(row, 100);
            }
            catch (Exception ec)
            {
                GlobalVar.log.log(ec.Message + "\r\n" + ec.StackTrace);
                MessageBox.Show("Convert failed: " + ec.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                File.Delete(h265);
                File.Delete(g711);
            }
        }

        /// <summary>
        /// Reads a record as MenuForm.GetPlayData does: from its block file, finished from the next
        /// file when it runs past the end of its own.
        /// </summary>
        private byte[] ReadRecord(stGxxbfs_Index_record record)
        {
            int fileIndex = (int)(record.u64StreamDataOffset / blockFileLength) + GlobalVar.fss.rootf.i32VidDatStartBlockID;
            int offset = (int)(record.u64StreamDataOffset % blockFileLength);
            byte[] data = new byte[record.i32StreamDataLength];
            int first = Math.Min(data.Length, blockFileLength - offset);
            using (FileStream fs = new FileStream(GlobalVar.videoFileUrl_h + fileIndex.ToString("D6"), FileMode.Open, FileAccess.Read))
            {
                fs.Position = offset;
                fs.Read(data, 0, first);
            }
            if (first < data.Length)
            {
                using (FileStream fs = new FileStream(GlobalVar.videoFileUrl_h + (fileIndex + 1).ToString("D6"), FileMode.Open, FileAccess.Read))
                {
                    fs.Read(data, first, data.Length - first);
                }
            }
            return data;
        }

        private void SetProgress(int row, int percent)
        {
            dgv_list.BeginInvoke(new Action(() => { dgv_list.Rows[row].Cells[col_progress.Index].Value = percent; }));
        }
    }
}
