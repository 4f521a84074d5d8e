/*
 * Drives the MP4 export window the way a user would. It clicks the main window's convert handler,
 * fills the window's private start, end and folder fields by reflection, presses its convert
 * button, and checks the result grid and the files in the chosen folder. The file name, stream
 * codecs and frame count come from ffprobe.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VideoPlayer.Tests
{
    /// <summary>
    /// The MP4 export opened by the main window's convert button.
    /// </summary>
    public class ConverterTests
    {
        /// <summary>
        /// Needs a built MainWindow. Single throws unless exactly one ConverterForm is open after
        /// the click.
        /// </summary>
        static ConverterForm Open(MainWindow w, DateTime start, DateTime end, string folder)
        {
            w.Call("lb_Convert_Click", null, EventArgs.Empty);
            ConverterForm converter = Application.OpenForms.OfType<ConverterForm>().Single();
            TestCard.Field<DateTimePicker>(converter, "dtp_start").Value = start;
            TestCard.Field<DateTimePicker>(converter, "dtp_end").Value = end;
            TestCard.Field<TextBox>(converter, "txt_folder").Text = folder;
            return converter;
        }

        [Fact]
        public void ConvertExportsThePartOfAClipInTheSpanAsMp4()
        {
            string folder = TestCard.NewFolder("export");
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                ConverterForm converter = Open(w, TestCard.ClipStart.AddSeconds(5), TestCard.ClipStart.AddSeconds(14), folder);
                TestCard.Field<Button>(converter, "btn_convert").PerformClick();
                DataGridView grid = TestCard.Field<DataGridView>(converter, "dgv_list");
                // Waits up to 120 s for the first row's third cell to hold the integer 100. The
                // value is boxed, so a 100 held as a string or double would never match.
                TestCard.Until(() => 100.Equals(grid.Rows[0].Cells[2].Value), 120);

                // The name is the span start to the second: a clip at 10:00:00 on the 1st plus 5 s
                // gives yyyyMM01100005.mp4.
                string mp4 = Path.Combine(folder, TestCard.ClipStart.AddSeconds(5).ToString("yyyyMMddHHmmss") + ".mp4");
                Assert.Equal(mp4, grid.Rows[0].Cells[0].Value);
                // With nk=1 each line holds only the values, one stream per line. The aac line is
                // cut to its first eight characters, dropping its frame count.
                string streams = TestCard.Run("ffprobe", "-v", "error", "-count_frames", "-show_entries", "stream=codec_name,r_frame_rate,nb_read_frames", "-of", "compact=p=0:nk=1", mp4);
                // Seconds 5 to 14 of the clip: ten seconds of 15 frames.
                Assert.Equal(new[] { "hevc|15/1|150", "aac|0/0|" }, streams.Split('\n').Where(l => l != "").Select(l => l.StartsWith("aac") ? l.Substring(0, 8) : l));
            }
        }

        [Fact]
        public void ConvertOfASpanWithoutRecordingsSaysSoAndWritesNothing()
        {
            string folder = TestCard.NewFolder("empty-export");
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                ConverterForm converter = Open(w, TestCard.ClipStart.AddMinutes(1), TestCard.ClipStart.AddMinutes(2), folder);
                string caption = null;
                // Registered before the click, because the notice is shown modal and the click
                // only returns once it is answered.
                TestCard.Answer(dialog => { caption = dialog.Text; TestCard.Press(dialog, "OK"); });
                TestCard.Field<Button>(converter, "btn_convert").PerformClick();
                Assert.Equal("Notice", caption);
                Assert.Equal(0, TestCard.Field<DataGridView>(converter, "dgv_list").Rows.Count);
                Assert.Empty(Directory.GetFiles(folder));
            }
        }
    }
}
