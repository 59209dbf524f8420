/*
 * Drives the main window through its keys, menu items and buttons, and checks what it shows, saves
 * and records. Tests set cfg fields before the window is opened, and Play first calls Ui.Attach,
 * then waits for live playback to begin. Snapshots and recordings are checked as files in the
 * pictures and videos folders. A recording is checked through the string from Ui.Probe, whose
 * fields are split on '|' and whose last field is read as the frame count. Static limits that a
 * test changes are restored in finally blocks, so later tests see the real values again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Soltevia;
using Xunit;

public class MainFormTests : UiTest
{
    private bool Playing { get { return Ui.Get<bool>(form, "IsPlaying"); } }
    private bool Recording { get { return Ui.Get<bool>(form, "IsRecording"); } }
    private string Status(string label) { return Ui.Get<ToolStripItem>(form, label).Text; }

    /// <summary>
    /// Opens the window after Ui.Attach and fails unless playing turns true without a key press,
    /// within 2500 ms.
    /// </summary>
    private void Play()
    {
        Ui.Attach();
        form = Ui.Open();
        Assert.True(Ui.WaitFor(() => Playing, 2500), "playback starts by itself within 2 s of the attach");
    }

    [Fact]
    public void Start_MainOpensTheWindow_InTestModeTitled()
    {
        cfg.TestMode = true;
        // Main runs the program's own message loop and would block, so it runs on a thread of its
        // own while the test polls Application.OpenForms.
        var main = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
        main.Start();
        Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<MainForm>().Any(f => f.Visible)));
        var window = Application.OpenForms.OfType<MainForm>().First();
        Thread.Sleep(300);

        Assert.Equal("SOLTEVIA (Test mode)", window.Text);
        Assert.Equal(new[] { "File", "View", "Help" }, Ui.Get<MenuStrip>(window, "menu").Items.Cast<ToolStripItem>().Select(i => i.Text));
        Assert.Equal("Camera disconnected", Ui.Get<Label>(window, "lblStatusText").Text);
        Assert.True(Ui.Get<Label>(window, "lblStatusText").Visible);
        // The window belongs to the thread running Main, so Close is queued onto that thread with
        // BeginInvoke rather than called from here. Join then proves that closing the window lets
        // Main return within 5 s.
        window.BeginInvoke(new Action(window.Close));
        Assert.True(main.Join(5000), "Exit ends Main");
    }

    [Fact]
    public void LiveView_PlaysLetterboxedTurnedByRotation_WithFrameRate()
    {
        Play();
        // The status text label, visible while disconnected, is hidden once frames play.
        Assert.False(Ui.Get<Label>(form, "lblStatusText").Visible);
        Assert.True(Ui.WaitFor(() => Regex.IsMatch(Status("lblFPS"), @"^Frame rate: \d+\.\d FPS$")), Status("lblFPS"));
        var screen = Ui.Get<PictureBox>(form, "screenBox");
        // Points are fractions of the picture box's width and height. The frame is white on its
        // left half and black on its right, so 0.3 across is white and 0.7 across is black.
        Assert.Equal(Color.White.ToArgb(), Ui.Screen(screen, 0.3, 0.5).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), Ui.Screen(screen, 0.7, 0.5).ToArgb());
        // Letterbox bars at the sides of the 4:3 picture.
        Assert.Equal(Color.Black.ToArgb(), Ui.Screen(screen, 0.02, 0.5).ToArgb());

        // Changing cfg.Rotation on the open window is enough; the pumped 300 ms lets the next
        // frames show the turn.
        cfg.Rotation = 90;
        Ui.Pump(300);
        // Turned clockwise, the white left half is on top.
        Assert.Equal(Color.White.ToArgb(), Ui.Screen(screen, 0.5, 0.25).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), Ui.Screen(screen, 0.5, 0.75).ToArgb());
        // After a 90 degree turn the picture is narrower than the box, so 0.1 across lands in a
        // side bar and reads black even at the white top half's height.
        Assert.Equal(Color.Black.ToArgb(), Ui.Screen(screen, 0.1, 0.25).ToArgb());
    }

    [Fact]
    public void PlayStop_F7StopsAndStarts_WithoutAutoRestart()
    {
        Play();
        // F7 toggles playback. After stopping, the status label shows again.
        Ui.Key(form, Keys.F7);
        Assert.False(Playing);
        Assert.True(Ui.Get<Label>(form, "lblStatusText").Visible);
        // Pumping 1.5 s with the camera still attached proves nothing restarts playback until the
        // next F7.
        Ui.Pump(1500);
        Assert.False(Playing);
        Ui.Key(form, Keys.F7);
        Assert.True(Playing);
        Ui.Pump(300);
        // No dialog may appear for a stop and start the user asked for.
        Assert.Empty(Ui.Dialogs);
    }

    [Fact]
    public void PlayStop_UnplugStopsWithoutDialog_AndReplugRestarts()
    {
        Play();
        // Deleting the Ui.Camera file is the unplug. Playback must stop without a dialog, and a
        // new Ui.Attach must start it again within 2500 ms.
        File.Delete(Ui.Camera);
        Assert.True(Ui.WaitFor(() => !Playing));
        Ui.Attach();
        Assert.True(Ui.WaitFor(() => Playing, 2500));
        Assert.Empty(Ui.Dialogs);
    }

    [Fact]
    public void PlayStop_F7WithoutCamera_ShowsErrorDialog()
    {
        form = Ui.Open();
        // With no Ui.Attach before opening, F7 has nothing to play and must raise exactly one
        // Error dialog. The 1.5 s pump checks that no second dialog follows.
        Ui.Key(form, Keys.F7);
        Assert.Equal(new[] { "Error" }, Ui.Dialogs);
        Assert.False(Playing);
        Ui.Pump(1500);
        Assert.Single(Ui.Dialogs);
    }

    [Fact]
    public void TestMode_ShowsGeneratedFramesWithRate_AndSnapshots()
    {
        cfg.TestMode = true;
        form = Ui.Open();
        // In test mode the frame rate label fills in from generated frames while Playing stays
        // false, and F3 still saves a snapshot from them.
        Assert.True(Ui.WaitFor(() => Regex.IsMatch(Status("lblFPS"), @"^Frame rate: \d+\.\d FPS$")), Status("lblFPS"));
        Assert.False(Playing);
        Ui.Key(form, Keys.F3);
        Assert.True(Ui.WaitFor(() => Directory.GetFiles(Ui.Pictures).Length == 1));
    }

    [Fact]
    public void Snapshot_SavesNextFrameUnturned_WithTimestampWhenOn()
    {
        // Rotation 90 and Timestamp 1 are set so the saved file shows whether the turn and the
        // timestamp reach it.
        cfg.Rotation = 90;
        cfg.Timestamp = 1;
        Play();
        Ui.Key(form, Keys.F3);
        Assert.True(Ui.WaitFor(() => Directory.GetFiles(Ui.Pictures).Length == 1));
        var file = Directory.GetFiles(Ui.Pictures)[0];
        // Names are eight digits, underscore, six digits, underscore, three digits, then .bmp. The
        // last saved label must name the full path.
        Assert.Matches(@"^\d{8}_\d{6}_\d{3}\.bmp$", Path.GetFileName(file));
        Assert.True(Ui.WaitFor(() => Status("lblLastSaved") == "Last saved file: " + file), Status("lblLastSaved"));
        using (var image = new Bitmap(file))
        {
            // 320x240 with white at x 100 and black at x 300 means the snapshot keeps the unturned
            // left and right halves, although the screen shows them turned by 90 degrees.
            Assert.Equal(new Size(320, 240), image.Size);
            Assert.Equal(Color.White.ToArgb(), image.GetPixel(100, 200).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), image.GetPixel(300, 200).ToArgb());
            // The timestamp's black box in the top left corner of the white half.
            Assert.Equal(Color.Black.ToArgb(), image.GetPixel(124, 13).ToArgb());
        }
    }

    [Fact]
    public void Snapshot_UnwritableFolder_ShowsErrorOnce()
    {
        cfg.TestMode = true;
        // The folder under Ui.Dir is never created, so saving there fails.
        cfg.SnapshotFolder = Path.Combine(Ui.Dir, "missing");
        form = Ui.Open();
        Ui.Click(form, "snapshotToolStripMenuItem");
        Assert.True(Ui.WaitFor(() => Ui.Dialogs.Count == 1));
        // The extra 500 ms pump shows the failure gives one Error dialog, not one per frame or
        // retry.
        Ui.Pump(500);
        Assert.Equal(new[] { "Error" }, Ui.Dialogs);
    }

    [Fact]
    public void Record_WritesAviUntilTheMaximumLength()
    {
        cfg.TestMode = true;
        // VideoLimit is in seconds (the settings tests turn "2:05" into 125), so 1 gives a one
        // second maximum.
        cfg.VideoLimit = 1;
        form = Ui.Open();
        Ui.Key(form, Keys.F5);
        Assert.True(Recording);
        Assert.True(Ui.Get<CheckBox>(form, "btnRecord").Checked);
        // The settings button is disabled for as long as recording lasts. The file exists in the
        // videos folder as soon as F5 returns.
        Assert.False(Ui.Get<Button>(form, "btnSettings").Enabled);
        var file = Directory.GetFiles(Ui.Videos).Single();
        Assert.True(Ui.WaitFor(() => Status("lblRecordingProgress").Contains(Path.GetFileName(file))));
        Assert.Matches(@"^\d{8}_\d{6}_\d{3}\.avi$", Path.GetFileName(file));
        Assert.Equal("Recording " + Path.GetFileName(file) + " 0:00", Status("lblRecordingProgress"));

        // The frame thread has the window stop it, a moment later.
        Assert.True(Ui.WaitFor(() => !Recording && Ui.Get<Button>(form, "btnSettings").Enabled
            && Status("lblLastSaved") == "Last saved file: " + file, 3000), "stops at the maximum length");
        // One second at 30/1 gives the final field 30, the frame count of the finished file.
        Assert.Equal("msmpeg4v3|320|240|30/1|30", Ui.Probe(file));
    }

    [Fact]
    public void Record_F5AsTheMaximumLengthIsReached_StopsOnce()
    {
        cfg.TestMode = true;
        cfg.VideoLimit = 1;
        form = Ui.Open();
        Ui.Key(form, Keys.F5);
        // The window is busy past the maximum length; the user's F5 stops the recording it shows.
        Thread.Sleep(1500);
        Ui.Key(form, Keys.F5);
        Ui.Pump(500);
        Assert.False(Recording);
        Assert.Single(Directory.GetFiles(Ui.Videos));
    }

    [Fact]
    public void Record_WithoutMaximumLength_GoesOnUntilF5()
    {
        cfg.TestMode = true;
        // VideoLimit 0 means no maximum, so the progress bar stays at 0 and recording runs until
        // F5.
        cfg.VideoLimit = 0;
        form = Ui.Open();
        Ui.Click(form, "btnRecord");
        Ui.Pump(2000);
        Assert.Single(Directory.GetFiles(Ui.Videos));
        Assert.True(Recording);
        Assert.Equal(0, Ui.Get<ToolStripProgressBar>(form, "recordingProgress").Value);
        Ui.Key(form, Keys.F5);
        Assert.False(Recording);
        var frames = int.Parse(Ui.Probe(Directory.GetFiles(Ui.Videos).Single()).Split('|').Last());
        // About two seconds at 30 frames per second is near 60 frames. The range 50 to 90 allows
        // for timing on a busy machine.
        Assert.InRange(frames, 50, 90);
    }

    [Fact]
    public void Record_StopsWhenPlaybackStops()
    {
        Play();
        Ui.Click(form, "recordToolStripMenuItem");
        Ui.Pump(500);
        Ui.Key(form, Keys.F7);
        Assert.False(Recording);
        // Only the header fields are compared, because the frame count depends on how long the 500
        // ms pump really took.
        Assert.StartsWith("msmpeg4v3|320|240|30/1|", Ui.Probe(Directory.GetFiles(Ui.Videos).Single()));
    }

    [Fact]
    public void Record_DiskSpaceAndFileSizeLimits()
    {
        cfg.TestMode = true;
        cfg.Bitrate = 1000;
        form = Ui.Open();
        // The static limit is read first so the finally block can put it back after forcing it.
        var critical = Ui.Get<long>(typeof(MainForm), "DISK_CRITICAL_LIMIT");
        var popup = Ui.Get<Panel>(form, "popup");
        try
        {
            // At long.MaxValue any free space is below the critical limit. F5 must then refuse to
            // record, show the popup in red and create no file.
            Ui.Set(typeof(MainForm), "DISK_CRITICAL_LIMIT", long.MaxValue);
            Ui.Key(form, Keys.F5);
            Assert.False(Recording);
            Assert.True(popup.Visible);
            Assert.Equal(Color.Red, Ui.Get<Label>(form, "lblWarn").ForeColor);
            Assert.Empty(Directory.GetFiles(Ui.Videos));
        }
        finally
        {
            Ui.Set(typeof(MainForm), "DISK_CRITICAL_LIMIT", critical);
        }
        Ui.Click(form, "btnClosePopup");
        Assert.False(popup.Visible);

        // Past the file size limit that a FAT32 drive sets, the next check stops the file.
        Ui.Key(form, Keys.F5);
        Assert.True(Recording);
        // With a one byte limit, the next size check after the file gets its first bytes stops the
        // recording and shows the FAT32 message.
        Ui.Set(form, "videoFileLimit", 1L);
        Assert.True(Ui.WaitFor(() => !Recording, 10000), "ffmpeg writes its first bytes");
        Assert.True(popup.Visible);
        Assert.Equal("Recording stopped due to FAT32 4GB file limit", Ui.Get<Label>(form, "lblPopup").Text);
    }

    [Fact]
    public void DiskSpacePopup_WarnsAtStartAndCloses()
    {
        var warn = Ui.Get<long>(typeof(MainForm), "DISK_WARN_LIMIT");
        // The warning limit is raised only while the window opens, so the check made at start
        // warns. It is restored at once, and the popup must stay visible afterwards.
        Ui.Set(typeof(MainForm), "DISK_WARN_LIMIT", long.MaxValue);
        try
        {
            form = Ui.Open();
        }
        finally
        {
            Ui.Set(typeof(MainForm), "DISK_WARN_LIMIT", warn);
        }
        var popup = Ui.Get<Panel>(form, "popup");
        Assert.True(popup.Visible);
        // The start warning is blue, where the critical refusal above is red.
        Assert.Equal(Color.Blue, Ui.Get<Label>(form, "lblWarn").ForeColor);
        Assert.EndsWith("is below 20GB.", Ui.Get<Label>(form, "lblPopup").Text);
        Ui.Click(form, "btnClosePopup");
        Assert.False(popup.Visible);
    }

    [Fact]
    public void Timestamp_F6AndMenuSwitchOnlyWhenSwitchable()
    {
        form = Ui.Open();
        var item = Ui.Get<ToolStripMenuItem>(form, "timestampToolStripMenuItem");
        Assert.False(item.Checked);
        // While the setting allows switching, F6 and the menu item each flip the checked state.
        Ui.Key(form, Keys.F6);
        Assert.True(item.Checked);
        Ui.Click(form, "timestampToolStripMenuItem");
        Assert.False(item.Checked);

        // Mode 1 is Always On and 0 Always Off. After either, the item shows that state, is
        // disabled and ignores F6.
        foreach (var mode in new[] { 1, 0 })
        {
            Ui.Modal(() => Ui.Click(form, "btnSettings"), dialog =>
            {
                Ui.Get<RadioButton>(dialog, mode == 1 ? "rbAlwaysOn" : "rbAlwaysOff").Checked = true;
                Ui.Click(dialog, "btnOK");
            });
            Assert.Equal(mode == 1, item.Checked);
            Assert.False(item.Enabled);
            Ui.Key(form, Keys.F6);
            Assert.Equal(mode == 1, item.Checked);
        }
    }

    [Fact]
    public void Fullscreen_F12AndButton_EscapeLeaves()
    {
        form = Ui.Open();
        Ui.Key(form, Keys.F12);
        Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
        Assert.False(Ui.Get<MenuStrip>(form, "menu").Visible);
        Assert.False(Ui.Get<StatusStrip>(form, "statusStrip").Visible);
        Assert.True(Ui.Get<CheckBox>(form, "btnFullscreen").Checked);
        // Escape leaves full screen. A second Escape outside full screen changes nothing, and the
        // button enters it again.
        Ui.Key(form, Keys.Escape);
        Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
        Assert.True(Ui.Get<MenuStrip>(form, "menu").Visible);
        Ui.Key(form, Keys.Escape);
        Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
        Ui.Click(form, "btnFullscreen");
        Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
    }

    [Fact]
    public void Recent_FiveNewestByTimestampName_MissingFileWarns_FolderOpens()
    {
        var names = new[] { "20250101_000000_006.bmp", "20250101_000000_005.bmp", "notes.bmp", "20250101_000000_004.bmp",
            "20250101_000000_003.bmp", "20250101_000000_002.bmp", "20250101_000000_001.bmp", "20250101_000000_000.png" };
        // Writes are 20 ms apart, so each file has a later write time than the one before. The
        // expected list is the last five timestamp-named .bmp files written, newest first. 006,
        // written first, is left out although its name is highest, and notes.bmp and the .png file
        // never appear.
        foreach (var name in names)
        {
            File.WriteAllText(Path.Combine(Ui.Pictures, name), "");
            Thread.Sleep(20);
        }
        // Explorer, as the program starts it, writes down the folder it is given.
        var explorer = Path.Combine(Ui.Dir, "explorer.exe");
        // The shell script named explorer.exe is put first on PATH and writes its first argument
        // to explorer.exe.txt, so the test can read which folder the program asked to open.
        File.WriteAllText(explorer, "#!/bin/sh\necho \"$1\" > " + explorer + ".txt\n");
        System.Diagnostics.Process.Start("chmod", "+x " + explorer).WaitForExit();
        Environment.SetEnvironmentVariable("PATH", Ui.Dir + ":" + Environment.GetEnvironmentVariable("PATH"));

        form = Ui.Open();
        var menu = Ui.Get<ToolStripMenuItem>(form, "showImageFolderToolStripMenuItem");
        menu.ShowDropDown();
        menu.HideDropDown();
        // Items after the first two that are marked Available are the listed files. The video
        // folder has no files, so none of its items may be available.
        var shown = menu.DropDownItems.Cast<ToolStripItem>().Skip(2).Where(i => i.Available).Select(i => i.Text);
        Assert.Equal(new[] { "20250101_000000_001.bmp", "20250101_000000_002.bmp", "20250101_000000_003.bmp",
            "20250101_000000_004.bmp", "20250101_000000_005.bmp" }, shown);
        Assert.DoesNotContain(Ui.Get<ToolStripMenuItem>(form, "showVideoFolderToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Skip(2), i => i.Available);

        // The entry stays in the menu after its file is deleted, and clicking it must give an
        // Error dialog.
        File.Delete(Path.Combine(Ui.Pictures, "20250101_000000_001.bmp"));
        Ui.Click(form, "snapshot1ToolStripMenuItem");
        Assert.Equal(new[] { "Error" }, Ui.Dialogs);

        Ui.Click(form, "openSnapshotFolderToolStripMenuItem");
        Assert.True(Ui.WaitFor(() => File.Exists(explorer + ".txt") && File.ReadAllText(explorer + ".txt") == Ui.Pictures + "\n"));
    }

    [Fact]
    public void About_OpensFromHelpMenu()
    {
        form = Ui.Open();
        Form about = null;
        Ui.Modal(() => Ui.Click(form, "aboutToolStripMenuItem"), dialog =>
        {
            about = dialog;
            Ui.Click(dialog, "btnOK");
        });
        Assert.IsType<AboutForm>(about);
    }

    [Fact]
    public void Exit_EndsRecordingAndFrameThread()
    {
        cfg.TestMode = true;
        form = Ui.Open();
        Ui.Key(form, Keys.F5);
        Ui.Pump(500);
        // The thread is taken before exit so its state can still be checked after the form is
        // disposed.
        var frameThread = Ui.Get<Thread>(form, "frameThread");
        Ui.Click(form, "exitToolStripMenuItem");
        Ui.Pump(200);
        Assert.True(form.IsDisposed);
        Assert.False(frameThread.IsAlive);
        Assert.False(Recording);
        // A readable header proves the recording was closed properly when the window exited during
        // recording.
        Assert.StartsWith("msmpeg4v3|320|240|30/1|", Ui.Probe(Directory.GetFiles(Ui.Videos).Single()));
    }
}
