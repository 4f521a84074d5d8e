using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program keeps its card in static fields, and its forms pump one X display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VideoPlayer.Tests
{
    /// <summary>
    /// Test cards made by ../shared/mkcard.py, and the ways the tests reach the program's forms.
    /// </summary>
    static class TestCard
    {
        public static readonly string Root = FindRoot();
        /// <summary>
        /// The default card's clip: 20 s at 15 fps from 10:00:00 on the first of this month, so the
        /// main window opens on a month with a marked day; its pictures are from 09:00:00 on.
        /// </summary>
        public static readonly DateTime ClipStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1, 10, 0, 0);
        static readonly string folder = Path.Combine(Path.GetTempPath(), "videoplayer-tests-" + Process.GetCurrentProcess().Id);
        static string card;

        public static string Default
        {
            get { return card ?? (card = Make("card", "--clip", ClipStart.ToString("yyyy-MM-dd HH:mm:ss"), "20")); }
        }

        public static string Make(string name, params string[] args)
        {
            string dir = Path.Combine(folder, name);
            Run("python3", new[] { Path.Combine(Root, "..", "shared", "mkcard.py"), dir }.Concat(args).ToArray());
            return dir;
        }

        public static string NewFolder(string name)
        {
            string dir = Path.Combine(folder, name);
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string Run(string program, params string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(program, string.Join(" ", args.Select(a => "\"" + a + "\"")));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, program + " failed");
                return output;
            }
        }

        /// <summary>
        /// Points GlobalVar at a card as SettingForm's OK does, with empty record lists.
        /// </summary>
        public static void PointAt(string dir)
        {
            GlobalVar.rootfileurl = Path.Combine(dir, "rootfile");
            GlobalVar.vidindexurl = Path.Combine(dir, "vidindex");
            GlobalVar.picindexurl = Path.Combine(dir, "picindex");
            GlobalVar.videoFileUrl_h = Path.Combine(dir, "d");
            GlobalVar.imageFileUrl_h = GlobalVar.videoFileUrl_h;
            ClearCard();
        }

        public static void ClearCard()
        {
            GlobalVar.fss = new FileSystemStructure();
            GlobalVar.vidRecordList = new List<stGxxbfs_Index_record>();
            GlobalVar.picRecordList = new List<stGxxbfs_Index_record>();
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        /// <summary>
        /// Pumps the forms' messages until done holds.
        /// </summary>
        public static void Until(Func<bool> done, int seconds = 30)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(sw.Elapsed.TotalSeconds < seconds, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Wait(int milliseconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            Until(() => sw.ElapsedMilliseconds >= milliseconds);
        }

        /// <summary>
        /// Answers the next dialog that opens while a blocking call runs: answer gets the dialog's
        /// form and does what a user would.
        /// </summary>
        public static void Answer(Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            answers.Add(timer);
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                // The program's own dialogs are shown modal; Mono's message and file dialogs are its own forms.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && (f.Modal || f.GetType().Namespace == "System.Windows.Forms"));
                if (dialog != null)
                {
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Types a path into Mono's file dialog and presses its Open or Save button.
        /// </summary>
        public static void ChooseFile(Form dialog, string path)
        {
            Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Press(dialog, "Open", "Save");
        }

        /// <summary>
        /// Types a key as the X display hands it to Windows Forms: a key down and up posted to the
        /// window that holds the focus, then routed by the message loop.
        /// </summary>
        public static void Type(Keys key)
        {
            Type xplatui = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            IntPtr focus = (IntPtr)xplatui.GetMethod("GetFocus", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            MethodInfo post = xplatui.GetMethod("PostMessage", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            foreach (int message in new[] { 0x100, 0x101 })
            {
                post.Invoke(null, new object[] { focus, Enum.ToObject(msg, message), (IntPtr)key, (IntPtr)1 });
            }
            Wait(100);
        }

        public static void Press(Control form, params string[] texts)
        {
            Button button = Controls(form).OfType<Button>().FirstOrDefault(b => texts.Contains(b.Text));
            Assert.True(button != null, form.GetType().FullName + " " + form.Text + " has no " + string.Join("/", texts));
            button.PerformClick();
        }

        public static IEnumerable<Control> Controls(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control grandchild in Controls(child))
                {
                    yield return grandchild;
                }
            }
        }

        static List<System.Windows.Forms.Timer> answers = new List<System.Windows.Forms.Timer>();

        public static void CloseAll()
        {
            answers.ForEach(t => t.Dispose());
            answers.Clear();
            foreach (VideoPlayerForm player in Application.OpenForms.OfType<VideoPlayerForm>())
            {
                player.StopPlay();
            }
            Until(() => !GlobalVar.IsGettingVideo && !GlobalVar.IsGettingNewTimeLine);
            Wait(300);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "src", "VideoPlayer.csproj")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }
    }

    /// <summary>
    /// The main window opened as the program opens it: OK on the settings form at the start.
    /// </summary>
    sealed class MainWindow : IDisposable
    {
        public readonly SettingForm Settings;
        public readonly MenuForm Menu;

        public MainWindow(string card)
        {
            TestCard.CloseAll();
            Settings = new SettingForm();
            TestCard.ClearCard();
            Settings.Show();
            TestCard.Field<TextBox>(Settings, "txt_path").Text = card;
            TestCard.Field<Button>(Settings, "btn_ok").PerformClick();
            Menu = Application.OpenForms.OfType<MenuForm>().Single();
            TestCard.Until(() => Menu.Visible);
            // New windows open cascaded; the timeline has to stay on the screen for the pointer.
            Menu.Location = Point.Empty;
        }

        public VideoPlayerForm Player
        {
            get { return Field<VideoPlayerForm>("player"); }
        }

        public PictureBox Timeline
        {
            get { return Field<PictureBox>("pcb_datev"); }
        }

        public T Field<T>(string name)
        {
            return TestCard.Field<T>(Menu, name);
        }

        public object Call(string name, params object[] args)
        {
            return TestCard.Call(Menu, name, args);
        }

        public ucDate Day(int date)
        {
            return Field<Panel>("panelBack").Controls.OfType<ucDate>().Single(d => d.Date == date);
        }

        /// <summary>
        /// The timeline's x for a time, from the span it shows now.
        /// </summary>
        public int X(DateTime time)
        {
            DateTime start = Field<DateTime>("dttodaystart");
            DateTime stop = Field<DateTime>("dttodaystop");
            return (int)((time - start).TotalSeconds / (stop - start).TotalSeconds * Timeline.Width) + 1;
        }

        /// <summary>
        /// Presses the mouse at one x of the timeline and lets it go at another, as a drag does.
        /// </summary>
        public void Drag(int fromX, int toX)
        {
            Cursor.Position = Timeline.PointToScreen(new Point(fromX, 25));
            Call("pcb_datev_MouseDown", Timeline, new MouseEventArgs(MouseButtons.Left, 1, fromX, 25, 0));
            Cursor.Position = Timeline.PointToScreen(new Point(toX, 25));
            TestCard.Until(() => Control.MousePosition == Timeline.PointToScreen(new Point(toX, 25)));
            Call("pcb_datev_MouseUp", Timeline, new MouseEventArgs(MouseButtons.Left, 1, toX, 25, 0));
        }

        /// <summary>
        /// Double-clicks the timeline at x: the first click's MouseUp comes before the double-click.
        /// </summary>
        public void DoubleClick(int x)
        {
            Drag(x, x);
            Call("pcb_datev_MouseDoubleClick", Timeline, new MouseEventArgs(MouseButtons.Left, 2, x, 25, 0));
        }

        /// <summary>
        /// Zooms the timeline from its whole day to the span between two times.
        /// </summary>
        public void Zoom(DateTime from, DateTime to)
        {
            Image before = Timeline.Image;
            Drag(X(from), X(to));
            TestCard.Until(() => Timeline.Image != before && !GlobalVar.IsGettingNewTimeLine);
        }

        public void Dispose()
        {
            TestCard.CloseAll();
        }
    }
}
