using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Soltevia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's forms as a user does, with the config file, the folders and the camera's
/// frames file in a temporary folder. Every modal dialog is answered or closed, so none blocks.
/// </summary>
static class Ui
{
    public static readonly string Dir = Path.Combine(Path.GetTempPath(), "soltevia-tests");
    public static readonly string Camera = Path.Combine(Dir, "camera.raw");
    public static readonly string Pictures = Path.Combine(Dir, "pictures");
    public static readonly string Videos = Path.Combine(Dir, "videos");
    public static readonly string ConfigFile = Path.Combine(Dir, "config", "SOLTEVIA", "Config.xml");

    /* Captions of the modal dialogs seen, and exceptions from event handlers */
    public static readonly List<string> Dialogs = new List<string>();
    public static readonly List<Exception> Errors = new List<Exception>();

    private static System.Windows.Forms.Timer watchdog;
    private static Queue<Action<Form>> steps = new Queue<Action<Form>>();
    private static HashSet<Form> seen = new HashSet<Form>();

    static Ui()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Dir, "config"));
        Environment.SetEnvironmentVariable("SOLTEVIA_CAMERA", Camera);
        Application.ThreadException += (s, e) => Errors.Add(e.Exception);
    }

    /// <summary>Default settings, empty folders, no camera, no config file.</summary>
    public static Config Reset()
    {
        if (Directory.Exists(Dir))
        {
            Directory.Delete(Dir, true);
        }
        Directory.CreateDirectory(Pictures);
        Directory.CreateDirectory(Videos);
        Dialogs.Clear();
        Errors.Clear();
        if (watchdog != null)
        {
            watchdog.Dispose();
        }
        watchdog = new System.Windows.Forms.Timer { Interval = 100 };
        watchdog.Tick += (s, e) =>
        {
            // One step a tick for an expected dialog; any other is closed.
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                if (seen.Add(form))
                {
                    Dialogs.Add(form.Text);
                }
                if (steps.Count > 0)
                {
                    steps.Dequeue()(form);
                }
                else
                {
                    form.BeginInvoke(new Action(form.Close));
                }
            }
        };
        watchdog.Start();

        var cfg = Config.get();
        cfg.TestMode = false;
        cfg.Rotation = 0;
        cfg.SnapshotFolder = Pictures;
        cfg.VideoFolder = Videos;
        cfg.Bitrate = 400;
        cfg.VideoLimit = 30;
        cfg.Timestamp = -1;
        return cfg;
    }

    /// <summary>Attaches the camera: two frames, the left half white and the right half black.</summary>
    public static void Attach()
    {
        var frame = new byte[320 * 240 * 3];
        for (int i = 0; i < frame.Length; i++)
        {
            frame[i] = (byte)(i % 960 < 480 ? 255 : 0);
        }
        File.WriteAllBytes(Camera, frame.Concat(frame).ToArray());
    }

    public static MainForm Open()
    {
        var form = new MainForm();
        form.Show();
        Pump(300);
        return form;
    }

    public static void Close(Form form)
    {
        if (form != null && !form.IsDisposed)
        {
            form.Close();
            Pump(200);
        }
    }

    /// <summary>Runs open, which shows a modal dialog, and takes the steps on it, one a tick.</summary>
    public static void Modal(Action open, params Action<Form>[] respond)
    {
        foreach (var step in respond)
        {
            steps.Enqueue(step);
        }
        open();
        steps.Clear();
    }

    public static bool WaitFor(Func<bool> condition, int ms = 5000)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            if (clock.ElapsedMilliseconds > ms)
            {
                return false;
            }
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return true;
    }

    public static void Pump(int ms)
    {
        WaitFor(() => false, ms);
    }

    private static FieldInfo Field(object o, string name)
    {
        return (o as Type ?? o.GetType()).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
    }

    /// <summary>A field of the object, or a static one of the type.</summary>
    public static T Get<T>(object o, string name)
    {
        return (T)Field(o, name).GetValue(o is Type ? null : o);
    }

    public static void Set(object o, string name, object value)
    {
        Field(o, name).SetValue(o is Type ? null : o, value);
    }

    /// <summary>Raises the control's own event, as a click or a key does.</summary>
    public static void Raise(object o, string method, EventArgs e)
    {
        o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { e });
    }

    public static void Click(object o, string control)
    {
        Raise(Get<object>(o, control), "OnClick", EventArgs.Empty);
    }

    public static void Key(Form form, Keys key)
    {
        Raise(form, "OnKeyUp", new KeyEventArgs(key));
    }

    /// <summary>The colour on screen at a fraction of the control's width and height.</summary>
    public static Color Screen(Control control, double x, double y)
    {
        var point = control.PointToScreen(new Point((int)(control.Width * x), (int)(control.Height * y)));
        using (var bitmap = new Bitmap(1, 1))
        {
            using (var g = Graphics.FromImage(bitmap))
            {
                g.CopyFromScreen(point, Point.Empty, new Size(1, 1));
            }
            return bitmap.GetPixel(0, 0);
        }
    }

    /// <summary>ffprobe's codec|width|height|rate|frames of the first video stream.</summary>
    public static string Probe(string file)
    {
        var info = new ProcessStartInfo("ffprobe", "-v error -count_frames -select_streams v:0 -show_entries " +
            "stream=codec_name,width,height,r_frame_rate,nb_read_frames -of compact=p=0:nk=1 \"" + file + "\"");
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        using (var process = Process.Start(info))
        {
            var output = process.StandardOutput.ReadToEnd().Trim();
            process.WaitForExit();
            return output;
        }
    }
}

/// <summary>Each test starts from Ui.Reset and ends with its main window closed.</summary>
public abstract class UiTest : IDisposable
{
    protected Config cfg = Ui.Reset();
    protected MainForm form;

    public void Dispose()
    {
        Ui.Close(form);
        Assert.Empty(Ui.Errors);
    }
}
