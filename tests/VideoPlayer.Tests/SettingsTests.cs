/*
 * Checks how the program starts and moves from its settings form to the main window and back. Some
 * tests start the built executable under mono as a separate process: it must stay running, hand
 * over to an updater placed beside it, and pass its one-copy check. Others build SettingForm in
 * this process, where config.ini is written and read in the current directory, and check the paths
 * and month that GlobalVar and the main window get.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DMSkin.Controls;
using Xunit;

namespace VideoPlayer.Tests
{
    /// <summary>
    /// The program's start on the settings form, and its way to the main window and back.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// The in-process SettingForm reads and writes this file, so a test that deletes it sees
        /// the defaults.
        /// </summary>
        static readonly string ConfigIni = Path.Combine(Directory.GetCurrentDirectory(), "config.ini");

        /// <summary>
        /// Starts the program as README's start does, but from a folder other than its own.
        /// </summary>
        static Process Start()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VideoPlayer.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\"");
            psi.UseShellExecute = false;
            // A fresh working folder, so relative paths the program uses resolve there and not
            // beside the executable.
            psi.WorkingDirectory = TestCard.NewFolder("start");
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        [Fact]
        public void ProgramStartsAndKeepsRunningOnItsFirstWindow()
        {
            using (Process p = Start())
            {
                bool exited = p.WaitForExit(5000);
                if (!exited)
                {
                    // Killed so that no copy outlives the test; a run that is still going after 5
                    // s passes.
                    p.Kill();
                }
                Assert.False(exited, "the program ended at its start");
            }
        }

        [Fact]
        public void ProgramHandsOverToTheUpdaterBesideIt()
        {
            string updater = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZMInternalUpdate.exe");
            string ran = Path.Combine(TestCard.NewFolder("updater"), "arguments");
            File.Delete(ran);
            // A shell script under the updater's name writes the arguments it gets to a file.
            File.WriteAllText(updater, "#!/bin/sh\necho \"$@\" > \"" + ran + "\"\n");
            try
            {
                TestCard.Run("chmod", "+x", updater);
                using (Process p = Start())
                {
                    // The program must end on its own within 10 s, with exit code 0.
                    Assert.True(p.WaitForExit(10000));
                    Assert.Equal(0, p.ExitCode);
                }
                // The script may still be running after the program ends, so this waits up to 5 s
                // for its output.
                TestCard.Until(() => File.Exists(ran) && File.ReadAllText(ran) != "", 5);
                Assert.Equal("3 qqzm", File.ReadAllText(ran).Trim());
            }
            finally
            {
                File.Delete(updater);
            }
        }

        [Fact]
        public void OneCopyCheckCountsThisCopyAloneWhileOtherProcessesComeAndGo()
        {
            // Keeps starting and ending short processes while the check runs.
            using (Process churn = Process.Start("sh", "-c \"while :; do /bin/true; done\""))
            {
                try
                {
                    for (int i = 0; i < 200; i++)
                    {
                        // Every one of the 200 calls must return false while processes come and
                        // go.
                        Assert.False(Program.AppInstance());
                    }
                }
                finally
                {
                    // Ends the loop even when an assertion fails.
                    churn.Kill();
                }
            }
        }

        [Fact]
        public void OkSavesTheSettingsAndOpensTheMainWindowOnThisMonth()
        {
            // Closes earlier forms and removes config.ini, so the new form shows the default path
            // and decoder index 0.
            TestCard.CloseAll();
            File.Delete(ConfigIni);
            SettingForm first = new SettingForm();
            Assert.Equal(GlobalVar.sdcardUrl, TestCard.Field<TextBox>(first, "txt_path").Text);
            Assert.Equal(0, TestCard.Field<ComboBox>(first, "cmb_decodeType").SelectedIndex);
            first.Dispose();

            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                Assert.False(w.Settings.Visible);
                Assert.Equal(DateTime.Now.Year.ToString(), w.Field<DMTextBox>("txt_year").Text);
                Assert.Equal(DateTime.Now.Month.ToString(), w.Field<DMTextBox>("txt_month").Text);
                // The default clip is on the 1st, so day 1 is marked.
                Assert.True(w.Day(1).IFVideoFiles);
                Assert.Equal(Path.Combine(TestCard.Default, "vidindex"), GlobalVar.vidindexurl);
                Assert.Equal(Path.Combine(TestCard.Default, "d"), GlobalVar.videoFileUrl_h);
            }

            // OK has written the chosen card path to config.ini.
            Assert.Contains("sdcardUrl=" + TestCard.Default, File.ReadAllLines(ConfigIni));
            Assert.Equal("0", INIhelper.GetValue("VdecodeType"));
            // Read again as after a restart.
            SettingForm again = new SettingForm();
            Assert.Equal(TestCard.Default, TestCard.Field<TextBox>(again, "txt_path").Text);
            again.Dispose();
        }

        [Fact]
        public void SettingsButtonChangesTheCardAndDecoderThenReloadReadsIt()
        {
            // A second card whose 3 s clip is two days after the default clip, so it falls on day
            // 3.
            string other = TestCard.Make("other", "--clip", TestCard.ClipStart.AddDays(2).ToString("yyyy-MM-dd HH:mm:ss"), "3");
            using (MainWindow w = new MainWindow(TestCard.Default))
            {
                // Registered before lb_set_Click, because the settings dialog is shown modal.
                TestCard.Answer(dialog =>
                {
                    TestCard.Field<TextBox>(dialog, "txt_path").Text = other;
                    TestCard.Field<ComboBox>(dialog, "cmb_decodeType").SelectedIndex = 1;
                    TestCard.Press(dialog, "OK");
                });
                w.Call("lb_set_Click", null, EventArgs.Empty);
                // Changing the settings keeps the one main window and opens no second one.
                Assert.Single(Application.OpenForms.OfType<MenuForm>());
                Assert.Equal("1", INIhelper.GetValue("VdecodeType"));

                w.Call("lb_reload_Click", null, EventArgs.Empty);
                // Reload reads the new card: day 1 is no longer marked, while day 3 is.
                Assert.False(w.Day(1).IFVideoFiles);
                Assert.True(w.Day(3).IFVideoFiles);
                Assert.Equal(3, GlobalVar.vidRecordList.Count);
                // The first picture record is one hour before the clip: a 10:00:00 clip gives
                // 09:00:00.
                Assert.Equal(TestCard.ClipStart.AddDays(2).AddHours(-1), GlobalVar.picRecordList[0].dttag);
            }
        }
    }
}
