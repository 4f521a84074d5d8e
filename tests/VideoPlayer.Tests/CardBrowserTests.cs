using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DMSkin.Controls;
using Xunit;

namespace VideoPlayer.Tests
{
    /// <summary>
    /// The main window on a card: the month view, the day's timeline, the player it feeds and the
    /// pictures.
    /// </summary>
    public class CardBrowserTests
    {
        static readonly DateTime Day = TestCard.ClipStart.Date;

        [Fact]
        public void MonthViewMarksRecordedDaysAndMovesByMonthAndYear()
        {
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                Assert.True(w.Day(1).IFVideoFiles);
                Assert.Equal(1, w.Field<Panel>("panelBack").Controls.OfType<ucDate>().Count(d => d.IFVideoFiles));
                // The first column is Monday: the cells before the 1st are empty.
                Assert.Equal((int)Day.DayOfWeek == 0 ? 7 : (int)Day.DayOfWeek, w.Day(1).WeekDay);

                w.Call("lb_NextMonth_Click", null, EventArgs.Empty);
                Assert.Equal(Day.AddMonths(1).Month.ToString(), w.Field<DMTextBox>("txt_month").Text);
                Assert.False(w.Day(1).IFVideoFiles);
                w.Call("lb_PreMonth_Click", null, EventArgs.Empty);
                w.Call("lb_NextYear_Click", null, EventArgs.Empty);
                Assert.Equal((Day.Year + 1).ToString(), w.Field<DMTextBox>("txt_year").Text);
                Assert.False(w.Day(1).IFVideoFiles);
                w.Call("lb_PreYear_Click", null, EventArgs.Empty);
                Assert.True(w.Day(1).IFVideoFiles);
            }
        }

        [Fact]
        public void TypedYearAndMonthMoveTheViewAndBadOnesPutTheOldValueBack()
        {
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                DMTextBox year = w.Field<DMTextBox>("txt_year");
                DMTextBox month = w.Field<DMTextBox>("txt_month");
                foreach (string bad in new[] { "abc", "2101", "1899" })
                {
                    year.Text = bad;
                    w.Call("txt_KeysEnter", year, new KeyEventArgs(Keys.Return));
                    Assert.Equal(Day.Year.ToString(), year.Text);
                }
                month.Text = "13";
                w.Call("txt_KeysEnter", month, new KeyEventArgs(Keys.Return));
                Assert.Equal(Day.Month.ToString(), month.Text);

                year.Text = "2020";
                month.Text = "2";
                w.Call("txt_KeysEnter", month, new KeyEventArgs(Keys.Return));
                // February 2020 starts on a Saturday and has 29 days.
                Assert.Equal(6, w.Day(1).WeekDay);
                Assert.Equal(29, w.Field<Panel>("panelBack").Controls.OfType<ucDate>().Max(d => d.Date));
                Assert.False(w.Day(1).IFVideoFiles);
            }
        }

        [Fact]
        public void DoubleClickedDayDrawsItsTimelineAndDragsZoomInAndOut()
        {
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                TestCard.Call(w.Day(2), "OnDoubleClick", EventArgs.Empty);
                Assert.Null(w.Timeline.Image);

                TestCard.Call(w.Day(1), "OnDoubleClick", EventArgs.Empty);
                Bitmap day = (Bitmap)w.Timeline.Image;
                Assert.Equal(Color.DeepSkyBlue.ToArgb(), day.GetPixel(day.Width * 10 / 24, 40).ToArgb());
                Assert.NotEqual(Color.DeepSkyBlue.ToArgb(), day.GetPixel(day.Width * 9 / 24, 40).ToArgb());

                w.Zoom(Day.AddHours(9).AddMinutes(55), Day.AddHours(10).AddMinutes(10));
                Assert.InRange((w.Field<DateTime>("dttodaystop") - w.Field<DateTime>("dttodaystart")).TotalMinutes, 10, 20);
                Bitmap zoomed = (Bitmap)w.Timeline.Image;
                Assert.Equal(Color.DeepSkyBlue.ToArgb(), zoomed.GetPixel(w.X(TestCard.ClipStart.AddSeconds(10)), 40).ToArgb());
                Assert.NotEqual(Color.DeepSkyBlue.ToArgb(), zoomed.GetPixel(w.X(TestCard.ClipStart.AddSeconds(40)), 40).ToArgb());

                w.Drag(600, 400);
                Assert.Equal(86399, (w.Field<DateTime>("dttodaystop") - w.Field<DateTime>("dttodaystart")).TotalSeconds);
            }
        }

        [Fact]
        public void ClickOnRecordedSecondShowsItsPictureUpright()
        {
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                TestCard.Call(w.Day(1), "OnDoubleClick", EventArgs.Empty);
                w.Zoom(Day.AddHours(9).AddMinutes(55), Day.AddHours(10).AddMinutes(10));
                PictureBox thumbnail = w.Field<PictureBox>("imgthum");

                w.Drag(w.X(TestCard.ClipStart.AddSeconds(40)), w.X(TestCard.ClipStart.AddSeconds(40)));
                Assert.Null(thumbnail.Image);

                w.Drag(w.X(TestCard.ClipStart.AddSeconds(8)), w.X(TestCard.ClipStart.AddSeconds(8)));
                Assert.StartsWith("DateTime:" + TestCard.ClipStart.ToString("yyyy-MM-dd HH:mm:0"), w.Field<Label>("lb_dtime").Text);
                Bitmap picture = (Bitmap)thumbnail.Image;
                // The test pattern: a dark time box at the top left over a red bar.
                Color top = picture.GetPixel(picture.Width / 50, picture.Height / 50);
                Color bottom = picture.GetPixel(picture.Width / 50, picture.Height * 9 / 10);
                Assert.True(top.R < 150 && top.G < 100, top.ToString());
                Assert.True(bottom.R > 200 && bottom.G < 80 && bottom.B < 80, bottom.ToString());
            }
        }

        [Fact]
        public void DoubleClickOnTimelinePlaysFromThereAtTheClipsRate()
        {
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                TestCard.Call(w.Day(1), "OnDoubleClick", EventArgs.Empty);
                w.Zoom(Day.AddHours(9).AddMinutes(55), Day.AddHours(10).AddMinutes(10));
                w.DoubleClick(w.X(TestCard.ClipStart.AddSeconds(5)));
                Assert.True(w.Menu.frmWaiting.Visible);

                VideoPlayerForm player = w.Player;
                TestCard.Until(() => player.Visible && TestCard.Field<int>(player, "cureframeNo") > 15);
                Assert.False(w.Menu.frmWaiting.Visible);
                Assert.Equal("\uF04C", TestCard.Field<DMLabel>(player, "lb_play").DM_Text);
                int second = DateTime.Parse(w.Field<Label>("lb_dtime").Text.Substring("DateTime:".Length)).Second;
                // 20 seconds recorded from ClipStart: the rest of them at 15 frames a second.
                Assert.EndsWith(" / 0:00:" + (20 - second).ToString("D2"), TestCard.Field<Label>(player, "lb_time").Text);
                Image frame = TestCard.Field<PictureBox>(player, "imageBoxScreen").Image;
                TestCard.Until(() => TestCard.Field<PictureBox>(player, "imageBoxScreen").Image != frame);
            }
        }

        [Fact]
        public void DoubleClickOnAClipWhoseBlockFileIsGoneTakesTheWaitingFormAway()
        {
            string card = TestCard.NewFolder("no-block-file");
            foreach (string file in Directory.GetFiles(TestCard.Default).Where(f => Path.GetFileName(f) != "d000000"))
            {
                File.Copy(file, Path.Combine(card, Path.GetFileName(file)), true);
            }
            using (MainWindow w = new MainWindow(card))
            {
                TestCard.Call(w.Day(1), "OnDoubleClick", EventArgs.Empty);
                w.Zoom(Day.AddHours(9).AddMinutes(55), Day.AddHours(10).AddMinutes(10));
                w.DoubleClick(w.X(TestCard.ClipStart.AddSeconds(5)));
                TestCard.Until(() => !GlobalVar.IsGettingVideo && !w.Menu.frmWaiting.Visible, 5);
                Assert.False(w.Player.Visible);
            }
        }

        [Fact]
        public void DoubleClickAfterTheLastRecordingSaysThereIsNoVideo()
        {
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                TestCard.Call(w.Day(1), "OnDoubleClick", EventArgs.Empty);
                string caption = null;
                TestCard.Answer(dialog => { caption = dialog.Text; TestCard.Press(dialog, "OK"); });
                w.DoubleClick(w.Timeline.Width * 20 / 24);
                Assert.Equal("Notice", caption);
                Assert.False(GlobalVar.IsGettingVideo);
                Assert.False(w.Menu.frmWaiting.Visible);
            }
        }

        [Fact]
        public void PlayerButtonShowsThePlayer()
        {
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                Assert.False(w.Player.Visible);
                w.Call("lb_splayer_Click", null, EventArgs.Empty);
                Assert.True(w.Player.Visible);
            }
        }

        [Fact]
        public void PicturesAreListedByTimeShownLargeAndSavedAsStored()
        {
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                TreeView tree = w.Field<TreeView>("treeViewPics");
                tree.ExpandAll();
                TreeNode year = tree.Nodes[0];
                Assert.Equal(TestCard.ClipStart.Year.ToString("d4"), year.Text);
                TreeNode hour = year.Nodes[0].Nodes[0].Nodes[0];
                Assert.Equal("09", hour.Text);
                Assert.Equal(3, hour.Nodes.Count);
                TreeNode second = hour.Nodes[1];
                Assert.Equal(TestCard.ClipStart.AddMinutes(-59).ToString("yyyy-MM-dd HH:mm:ss"), second.Text);

                Rectangle r = second.Bounds;
                // An unselected node reads as the designer set the tree: its text on its background.
                w.Field<TabControl>("tabcView").SelectedTab = w.Field<TabPage>("tapPicView");
                TestCard.Wait(300);
                using (Bitmap shot = new Bitmap(r.Width, r.Height))
                {
                    using (Graphics g = Graphics.FromImage(shot))
                    {
                        g.CopyFromScreen(tree.PointToScreen(r.Location), Point.Empty, r.Size);
                    }
                    Color[] pixels = Enumerable.Range(0, r.Width * r.Height).Select(i => shot.GetPixel(i % r.Width, i / r.Width)).ToArray();
                    Assert.Contains(pixels, c => c.ToArgb() == tree.BackColor.ToArgb());
                    Assert.Contains(pixels, c => c.ToArgb() == tree.ForeColor.ToArgb());
                }
                w.Call("treeViewPics_MouseDown", tree, new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
                Assert.NotNull(w.Field<PictureBox>("imgbpic").Image);
                byte[] stored = StoredPicture(TestCard.Default, 1);
                Assert.Equal(stored, GlobalVar.ImageData);

                w.Call("imgbpic_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Assert.Same(w.Field<PictureBox>("imgbpic").Image, TestCard.Controls(Application.OpenForms.OfType<ShowPicForm>().Single()).OfType<PictureBox>().Single().Image);

                string saved = Path.Combine(TestCard.NewFolder("saved"), "picture.jpg");
                TestCard.Answer(dialog => TestCard.ChooseFile(dialog, saved));
                w.Call("tsiSave_Click", null, EventArgs.Empty);
                Assert.Equal(stored, File.ReadAllBytes(saved));
            }
        }

        /// <summary>
        /// The bytes of a picture as the card's picindex record points at them in d000100.
        /// </summary>
        static byte[] StoredPicture(string card, int index)
        {
            byte[] picindex = File.ReadAllBytes(Path.Combine(card, "picindex"));
            long offset = BitConverter.ToInt64(picindex, index * 32);
            int length = BitConverter.ToInt32(picindex, index * 32 + 12);
            return File.ReadAllBytes(Path.Combine(card, "d000100")).Skip((int)offset).Take(length).ToArray();
        }
    }
}
