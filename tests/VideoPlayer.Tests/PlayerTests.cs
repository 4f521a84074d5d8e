/*
 * Opens the card's block files in the player window through its own open handler, with Mono's file
 * dialog answered by a timer. Each test then follows playback through the private frame counter
 * and time label while it seeks, stops, changes speed and volume, and switches full screen. Every
 * test builds a MainWindow in a using block, and its Dispose closes all forms, so playback threads
 * from one test do not run into the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DMSkin.Controls;
using VideoPlayer.PlayProgressBar;
using Xunit;

namespace VideoPlayer.Tests
{
    /// <summary>
    /// The player window with a block file opened by its open button.
    /// </summary>
    public class PlayerTests
    {
        /// <summary>
        /// The player is read from the menu's field before it is shown. The dialog answer must be
        /// registered before lb_openFile_Click, which blocks while the file dialog is open.
        /// </summary>
        static VideoPlayerForm Open(MainWindow w, string file)
        {
            VideoPlayerForm player = w.Player;
            w.Call("lb_splayer_Click", null, EventArgs.Empty);
            TestCard.Answer(dialog => TestCard.ChooseFile(dialog, file));
            TestCard.Call(player, "lb_openFile_Click", null, EventArgs.Empty);
            return player;
        }

        static int Frame(VideoPlayerForm player)
        {
            return TestCard.Field<int>(player, "cureframeNo");
        }

        static string Time(VideoPlayerForm player)
        {
            return TestCard.Field<Label>(player, "lb_time").Text;
        }

        [Fact]
        public void OpenButtonPlaysABlockFileWithItsTimeRunningToItsTotal()
        {
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                VideoPlayerForm player = Open(w, Path.Combine(TestCard.Default, "d000000"));
                // At 15 fps, 30 frames is about 2 s, so the label should read 2 to 4 s of the 20 s
                // total.
                TestCard.Until(() => Frame(player) > 30);
                Assert.True(player.isPlaying);
                Assert.Matches(@"^0:00:0[2-4] / 0:00:20$", Time(player));
                Assert.Equal("\uF04C", TestCard.Field<DMLabel>(player, "lb_play").DM_Text);
            }
        }

        [Fact]
        public void OpenButtonRefusesAFileThatIsNoBlockFile()
        {
            // The same bytes as a valid block file, under a name that is not a block file's.
            string other = Path.Combine(TestCard.NewFolder("files"), "clip.mp4");
            File.Copy(Path.Combine(TestCard.Default, "d000000"), other, true);
            // Named as a block file, but with no record in it.
            string empty = Path.Combine(TestCard.NewFolder("files"), "d000002");
            File.WriteAllBytes(empty, new byte[5000]);
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                VideoPlayerForm player = Open(w, other);
                Assert.False(player.isPlaying);
                // A refused file leaves the counter where it started.
                Assert.Equal(0, Frame(player));
                Open(w, empty);
                Assert.False(player.isPlaying);
            }
        }

        [Fact]
        public void OpeningAgainEndsTheThreadsOfTheEarlierPlayback()
        {
            string file = Path.Combine(TestCard.Default, "d000000");
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                VideoPlayerForm player = Open(w, file);
                TestCard.Until(() => Frame(player) > 2);
                // At the slowest speed a frame waits about 660 ms, longer than the pause before
                // the next playback starts.
                for (int i = 0; i < 9; i++)
                {
                    TestCard.Call(player, "lb_slower_Click", null, EventArgs.Empty);
                }
                TestCard.Wait(800);
                // The video thread is held before reopening, because opening again replaces the
                // field.
                Thread video = TestCard.Field<Thread>(player, "threadVideoPlay");
                Open(w, file);
                // The earlier thread must end within 5 s while the new playback runs.
                TestCard.Until(() => !video.IsAlive, 5);
                Assert.True(player.isPlaying);
            }
        }

        [Fact]
        public void ItemsOfOneFileAreOneEntryInASet()
        {
            string file = Path.Combine(TestCard.Default, "d000000");
            // The names differ and the path is the same, so the set keeps one item: equality and
            // hash go by the file path.
            Assert.Single(new HashSet<VideoItem> { new VideoItem("d000000", file), new VideoItem("d000000 copy", file) });
        }

        [Fact]
        public void TimeBarSeeksAndStopThenPlayStartsAgain()
        {
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                VideoPlayerForm player = Open(w, Path.Combine(TestCard.Default, "d000000"));
                TestCard.Until(() => Frame(player) > 5);
                PlayerProgressBar bar = TestCard.Field<PlayerProgressBar>(player, "playerPgb_time");
                bar.DM_Value = 12;
                // The mouse-up handler seeks to the bar's value, set just before.
                TestCard.Call(player, "playerPgb_time_MouseUp", bar, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // Decoding goes on from the first I-frame at or after 12 s.
                TestCard.Until(() => Frame(player) > 12 * 15);
                // Gives the label time to catch up with the frame counter.
                TestCard.Wait(300);
                Assert.StartsWith("0:00:1", Time(player));

                TestCard.Call(player, "lb_stop_Click", null, EventArgs.Empty);
                Assert.False(player.isPlaying);
                Assert.Equal("\uF04B", TestCard.Field<DMLabel>(player, "lb_play").DM_Text);
                // Stop resets the counter and the label.
                Assert.Equal("00:00 / 00:00", Time(player));

                // As long as a hand takes from one button to the other: the stopped thread ends.
                TestCard.Wait(300);
                TestCard.Call(player, "lb_play_Click", null, EventArgs.Empty);
                TestCard.Until(() => Frame(player) > 0);
                // Play after stop starts again from the beginning: within 30 frames, about 2 s at
                // 15 fps.
                Assert.InRange(Frame(player), 1, 30);
            }
        }

        [Fact]
        public void FasterPlaysMoreFramesASecond()
        {
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                VideoPlayerForm player = Open(w, Path.Combine(TestCard.Default, "d000000"));
                TestCard.Until(() => Frame(player) > 2);
                int start = Frame(player);
                TestCard.Wait(2000);
                // Frames played in 2 s at normal speed, about 30 at 15 fps.
                int normal = Frame(player) - start;
                for (int i = 0; i < 10; i++)
                {
                    TestCard.Call(player, "lb_faster_Click", null, EventArgs.Empty);
                }
                Assert.Equal("Playing speed x2", TestCard.Field<Label>(player, "lbspd").Text);
                start = Frame(player);
                TestCard.Wait(2000);
                int faster = Frame(player) - start;
                // More than one and a half times as many frames: 30 at normal speed needs more
                // than 45 after the speed-up.
                Assert.True(faster > normal * 3 / 2, normal + " frames, then " + faster);
            }
        }

        [Fact]
        public void SoundPlaysItsToneAndTheVolumeBarLowersIt()
        {
            string pcm = Path.Combine(TestCard.NewFolder("sound"), "out.pcm");
            File.Delete(pcm);
            // The test expects the program to write the sound it decodes to this path. The
            // variable is cleared in finally so later tests write no sound.
            Environment.SetEnvironmentVariable("G711_PCM_OUT", pcm);
            try
            {
                using (MainWindow w = new MainWindow(TestCard.Default))
                {
                    VideoPlayerForm player = Open(w, Path.Combine(TestCard.Default, "d000000"));
                    // 16000 bytes are 8000 16-bit samples.
                    TestCard.Until(() => File.Exists(pcm) && new FileInfo(pcm).Length > 16000);
                    PlayerProgressBar volume = TestCard.Field<PlayerProgressBar>(player, "pgb_vol");
                    // A press anywhere on the bar and a drag to the left, as a user lowers it.
                    TestCard.Call(volume, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 60, 12, 0));
                    TestCard.Call(volume, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 60, 12, 0));
                    TestCard.Call(volume, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 25, 12, 0));
                    TestCard.Call(volume, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 25, 12, 0));
                    // The volume icon changes once the bar is lowered.
                    Assert.Equal("\uF027", TestCard.Field<DMLabel>(player, "lb_vol").DM_Text);
                    long lowered = new FileInfo(pcm).Length;
                    // Waits for another 8000 samples played at the lowered volume.
                    TestCard.Until(() => new FileInfo(pcm).Length > lowered + 16000);
                    // Stops playback so the file no longer grows while it is read.
                    TestCard.CloseAll();

                    short[] samples = ReadSamples(pcm);
                    short[] loud = samples.Take(8000).ToArray();
                    // lowered / 2 turns the byte length at the drag into a sample index. The extra
                    // 800 samples skip sound that may still be at the old volume.
                    short[] quiet = samples.Skip((int)(lowered / 2) + 800).Take(8000).ToArray();
                    // 440 Hz crosses zero 880 times a second.
                    Assert.InRange(Enumerable.Range(1, loud.Length - 1).Count(i => (loud[i - 1] < 0) != (loud[i] < 0)), 860, 900);
                    // Quiet peak as a percentage of loud peak: 2500 against 10000 gives 25.
                    Assert.InRange(quiet.Max(s => Math.Abs((int)s)) * 100 / loud.Max(s => Math.Abs((int)s)), 15, 35);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("G711_PCM_OUT", null);
            }
        }

        [Fact]
        public void FullScreenAndBackWithEscapeThenCloseHidesThePlayer()
        {
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                VideoPlayerForm player = w.Player;
                w.Call("lb_splayer_Click", null, EventArgs.Empty);
                TestCard.Call(player, "lb_max_Click", null, EventArgs.Empty);
                // Full screen hides the top panel and changes the max label's glyph.
                Assert.False(TestCard.Field<Panel>(player, "toppanel").Visible);
                Assert.Equal("\uF066", TestCard.Field<DMLabel>(player, "lb_max").DM_Text);

                // Escape is posted to the focused window, as the display would send it.
                TestCard.Type(Keys.Escape);
                Assert.True(TestCard.Field<Panel>(player, "toppanel").Visible);
                Assert.Equal("\uF065", TestCard.Field<DMLabel>(player, "lb_max").DM_Text);

                TestCard.Call(player, "lb_Closewin_Click", null, EventArgs.Empty);
                Assert.False(player.Visible);
                // Close only hides the player, so w.Player stays usable for the menu.
                Assert.False(player.IsDisposed);
            }
        }

        static short[] ReadSamples(string pcm)
        {
            byte[] bytes = File.ReadAllBytes(pcm);
            // Two bytes per sample; a trailing odd byte is dropped. BlockCopy keeps the machine's
            // byte order.
            short[] samples = new short[bytes.Length / 2];
            Buffer.BlockCopy(bytes, 0, samples, 0, samples.Length * 2);
            return samples;
        }
    }
}
