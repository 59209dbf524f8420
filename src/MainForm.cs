/*
 * Shows a live camera image from a USB frame source and lets the user take snapshots, record video
 * and switch to fullscreen. A FrameSource running on its own thread calls DrawFrame for each
 * frame. DrawFrame letterboxes the transformed image into a back buffer, and copies the
 * untransformed image into a fixed 320x240 bitmap that is saved as a snapshot or passed to the
 * video writer. The UI thread sets the IsSnapshot and IsRecording flags that DrawFrame reads, and
 * both threads hold the writer's lock around closing and writing. Timers poll for a connected
 * device and, while recording, check disk space and file size and update the progress display.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;

using AForge.Video.FFMPEG;

namespace Soltevia
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Settings are read from this object at each use rather than copied into fields, so
        /// folders, bitrate, rotation, timestamp mode and length limit always come from its current
        /// values.
        /// </summary>
        private static Config CONFIG = Config.get();
        /// <summary>
        /// Result of checkDiskFreeSapce: CRITICAL prevents or ends a recording, while WARN only
        /// shows a popup.
        /// </summary>
        private enum FreeSpaceResult { NORMAL, WARN, CRITICAL}

        private bool InFullscreenMode = false;
        private bool IsPlaying = false;
        private bool IsRecording = false;
        /// <summary>
        /// Set by the UI for a snapshot request and cleared by the frame thread once it has tried
        /// to save one frame.
        /// </summary>
        private bool IsSnapshot = false;
        private bool IsTimestampChecked;

        private Thread frameThread;
        private FrameSource frameSource;

        /// <summary>
        /// Back buffer for the picture box, replaced by screenBox_Resize whenever the box changes
        /// size; DrawFrame draws into whichever buffer is current.
        /// </summary>
        private static BufferedGraphics bufferedGraphics;
        /// <summary>
        /// Holds the untransformed frame plus an optional timestamp. Snapshots save this bitmap and
        /// the video writer receives it, so its 320x240 size has to match the size passed to
        /// videoFileWriter.Open.
        /// </summary>
        private static Bitmap bitmapRGB = new Bitmap(320, 240, PixelFormat.Format24bppRgb);
        private static Graphics graphicsRGB = Graphics.FromImage(bitmapRGB);
        private static ImageAttributes imageAttributes = new ImageAttributes();
        private static Font font = new Font("sans-serif", 8);
        private static Font fontScreen = new Font("sans-serif", 16);
        private static SolidBrush bgBrush = new SolidBrush(Color.Black);
        private static SolidBrush fontBrush = new SolidBrush(Color.White);
        private static SolidBrush recordingBrush = new SolidBrush(Color.Red);

        /// <summary>
        /// Byte limits: warning below 20 GiB free, critical below 10 GiB free, and one byte under 4
        /// GiB as the largest FAT32 file.
        /// </summary>
        private static long DISK_WARN_LIMIT = 20L * (1 << 30);
        private static long DISK_CRITICAL_LIMIT = 10L * (1 << 30);
        private static long FAT32_LIMIT = 4L * (1 << 30) - 1;
        /// <summary>
        /// The single writer shared by both threads; it is also the lock object that keeps
        /// toggleRecord's close apart from DrawFrame's writes.
        /// </summary>
        private static VideoFileWriter videoFileWriter = new VideoFileWriter();

        /* For timing and FPS counter */
        private uint prevTick, curTick, fpsCount;
        private float fps, fpsSum;
        private String currentVideoFile;
        /// <summary>
        /// Byte size at which recording stops on FAT32; -1 elsewhere, and checkVideoFileSize
        /// ignores values that are not positive.
        /// </summary>
        private long videoFileLimit;
        /// <summary>
        /// currentVideoFrame counts frames handled by the frame thread; targetVideoFrame is the
        /// frame count that ends the recording, with 0 meaning no limit.
        /// </summary>
        private int currentVideoFrame, targetVideoFrame;

        public MainForm()
        {
            InitializeComponent();
            // Test mode also keeps the FPS label updated when nothing is playing (see DrawFrame).
            if (CONFIG.TestMode) {
                this.Text += " (Test mode)";
            }
        }

        /// <summary>
        /// Shows the device error text and its FTDI status code in a modal message box.
        /// </summary>
        public void ShowError(FTDIException exception)
        {
            MessageBox.Show(String.Format(
                "Error accessing device.\n" + 
                "Please check USB connection, make sure device is turned on, and ECU is receiving power.\n\n" + 
                "Error description: {0}\n" +
                "Status code: {1}", exception.Message, exception.FTDICode),
                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Acts only while playing. togglePlay stops any recording first and then asks the USB side
        /// to close. The message is skipped when the device is no longer detected, so pulling the
        /// cable stops playback without a dialog.
        /// </summary>
        public void StopPlayingOnError(FTDIException exception)
        {
            if (IsPlaying)
            {
                togglePlay();
                if (frameSource.GetUSBState() != USBState.NOT_DETECTED)
                {
                    ShowError(exception);
                }
            }
        }

        /* Called from the frame source thread */
        public void DrawFrame(Bitmap bitmapOriginal, Bitmap bitmapTransformed)
        {
            float fpsTmp;
            uint fpsCountTmp;
            string snapshotFile;

            // A rotation that is a multiple of 180 keeps the 320x240 landscape shape; 90 or 270
            // gives a 240x320 portrait source.
            var isTransposedOrientation = CONFIG.Rotation % 180 == 0;
            int origWidth = isTransposedOrientation ? 320 : 240;
            int origHeight = isTransposedOrientation ? 240 : 320;
            float aspect = (float)origWidth / origHeight;
            
            float screenBoxAspect = (float)screenBox.Width / screenBox.Height;
            int drawWidth;
            int drawHeight;
            // The picture is fitted inside the box without distortion. For example, a 784x498 box
            // has aspect 1.57, which is above 320/240 = 1.33, so height limits it: 664x498 drawn
            // with a 60 px bar on each side.
            if (screenBoxAspect > aspect)
            {
                drawWidth = (int)(screenBox.Height * aspect);
                drawHeight = screenBox.Height;
            }
            else
            {
                drawWidth = screenBox.Width;
                drawHeight = (int)(screenBox.Width / aspect);
            }

            Rectangle drawregion = new Rectangle(
                (screenBox.Width - drawWidth) / 2,
                (screenBox.Height - drawHeight) / 2,
                drawWidth, drawHeight);


            // The whole box is cleared first so that the bars outside the picture never keep
            // pixels from an earlier frame or size.
            bufferedGraphics.Graphics.FillRectangle(bgBrush, 0, 0, screenBox.Width, screenBox.Height);
            bufferedGraphics.Graphics.DrawImage(bitmapTransformed, drawregion, 0, 0, origWidth, origHeight, GraphicsUnit.Pixel, imageAttributes);
            if (IsRecording)
            {
                // The red recording mark goes only into the screen buffer, 28x28 and 47 px in from
                // the picture's right edge, so it never appears in the recorded file.
                bufferedGraphics.Graphics.DrawImage(imgRecord.Image, drawregion.Right - 47, drawregion.Top + 20, 28, 28);
            }

            if (timestampToolStripMenuItem.Checked)
            {
                // The on-screen timestamp uses the larger font in a 250x28 box at the picture's
                // top-left corner.
                DrawTimestamp(bufferedGraphics.Graphics, fontScreen, drawregion.X, drawregion.Y, 250, 28);
            }
           
            bufferedGraphics.Render();


            // The original frame is copied at its own size. The small 125x14 timestamp is drawn
            // into it only when the frame will be saved or recorded.
            graphicsRGB.DrawImageUnscaled(bitmapOriginal, 0, 0);
            if (timestampToolStripMenuItem.Checked)
            {
                if (IsSnapshot || IsRecording)
                {
                    DrawTimestamp(graphicsRGB, font, 0, 0, 125, 14);
                }
            }


            if (IsSnapshot)
            {
                // A null name gives a new yyyyMMdd_HHmmss_fff.bmp name, the pattern that
                // updateRecentFiles lists.
                snapshotFile = getSnapshotPath(null);
                try
                {
                    bitmapRGB.Save(snapshotFile);
                    lblLastSaved.Text = String.Format((string)lblLastSaved.Tag, snapshotFile);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error writing file " + snapshotFile + ":\n"
                    + ex.Message + "\nMake sure you have write permission to the snaphosts folder.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Cleared even after a failed save, so each request leads to at most one attempt.
                IsSnapshot = false;
            }

            if (IsRecording)
            {
                try
                {
                    // toggleRecord closes the writer under the same lock, so no frame is written
                    // during or after the close.
                    lock (videoFileWriter)
                    {
                        if (IsRecording)
                        {
                            videoFileWriter.WriteVideoFrame(bitmapRGB);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // A write error ends the recording on the UI thread, because toggleRecord
                    // updates controls and the timer; the error is then reported.
                    Invoke(new MethodInvoker(stopRecording));
                    MessageBox.Show("Error writing video frame: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Stops once the target is written. A target of 0 frames means no limit.
                if (++currentVideoFrame >= targetVideoFrame && targetVideoFrame > 0)
                {
                    // Invoke waits until stopRecording has run, so IsRecording is already false
                    // when the next frame arrives. For example, a target of 1800 frames stops
                    // right after the 1800th frame.
                    Invoke(new MethodInvoker(stopRecording));
                }
            }

            /* Calculate FPS counter */
            curTick = Module1.timeGetTime();
            /* On average FPS display will lag 10 frames behind */
            if ((prevTick = curTick - prevTick) > 0)
            {
                fpsTmp = (float)(fpsSum + 1000.0 / prevTick);
                fpsSum = fpsTmp;
                fpsCountTmp = fpsCount + 1;
                fpsCount = fpsCountTmp;
                if (fpsCountTmp == 10)
                {
                    fps = fpsTmp / 10f;
                    fpsSum = 0;
                    fpsCount = 0;
                    // Outside test mode the label is blanked while playback is stopped.
                    if (!IsPlaying && !CONFIG.TestMode)
                    {
                        lblFPS.Text = "";
                    }
                    else
                    {
                        lblFPS.Text = String.Format((String)lblFPS.Tag, fps);
                    }
                }
            }
            prevTick = curTick;

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The black box is filled first so the white text stays readable over the image; the text
        /// shows time down to milliseconds.
        /// </summary>
        private void DrawTimestamp(Graphics g, System.Drawing.Font font, int x, int y, int width, int height)
        {
            string datestr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            g.FillRectangle(bgBrush, x, y, width, height);
            g.DrawString(datestr, font, fontBrush, x, y);
        }

        /// <summary>
        /// Null gives a new timestamped file name, an empty string gives the folder itself, and any
        /// other name is placed in the folder. Environment variables in the configured folder are
        /// expanded.
        /// </summary>
        private string getSnapshotPath(String fileName)
        {
            String name;
            if (fileName != null)
            {
                name = fileName;
            }
            else
            {
                name = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".bmp";
            }
            return Path.Combine(Environment.ExpandEnvironmentVariables(CONFIG.SnapshotFolder), name);
        }

        private string getVideoPath(String fileName)
        {
            String name;
            if (fileName != null)
            {
                name = fileName;
            }
            else
            {
                name = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".avi";
            }
            return Path.Combine(Environment.ExpandEnvironmentVariables(CONFIG.VideoFolder), name);
        }

        /// <summary>
        /// Toggles the menu, status strip, border and topmost state together, and keeps the
        /// fullscreen button's check in step.
        /// </summary>
        private void toggleFullscreen()
        {
            if (InFullscreenMode)
            {
                menu.Visible = true;
                statusStrip.Visible = true;
                this.TopMost = false;
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Normal;
                InFullscreenMode = false;
            }
            else
            {
                menu.Visible = false;
                statusStrip.Visible = false;
                this.TopMost = true;
                this.FormBorderStyle = FormBorderStyle.None;
                // Setting Maximized on an already maximized window changes nothing, so the window
                // goes through Normal first and is then maximized again without its border.
                this.WindowState = FormWindowState.Normal;
            
                this.WindowState = FormWindowState.Maximized;
                InFullscreenMode = true;
            }
            this.btnFullscreen.Checked = InFullscreenMode;
        }

        private void togglePlay()
        {
            // Any recording is closed first, so the writer is finished before the frame source
            // stops.
            if (IsRecording)
            {
                toggleRecord();
            }

            if (IsPlaying)
            {
                // Stopping only sets a shared flag for the USB side to act on; the status text
                // reappears over the picture.
                Module1.shouldCloseUSB = true;
                IsPlaying = false;
                lblStatusText.Visible = true;
            }
            else
            {
                try
                {
                    // If starting fails, the error is shown and IsPlaying stays false, so the
                    // connect timer can try again on a later tick.
                    frameSource.StartUSB();
                    IsPlaying = true;
                    lblStatusText.Visible = false;
                }
                catch (FTDIException ex)
                {
                    ShowError(ex);
                }
            }
        }

        private void toggleRecord()
        {
            if (IsRecording)
            {
                btnRecord.Image = imgRecord.Image;
                // Closing and clearing IsRecording happen under the same lock that DrawFrame holds
                // while writing, so no frame reaches a closed writer. Close errors are ignored and
                // the recording still ends.
                lock (videoFileWriter)
                {
                    try
                    {
                        videoFileWriter.Close();
                    }
                    catch (System.Exception)
                    {
                    }

                    IsRecording = false;
                }

                lblLastSaved.Text = String.Format((String)lblLastSaved.Tag, currentVideoFile);

                recordingTimer.Stop();

                lblRecordingProgress.Visible = false;
                recordingProgress.Visible = false;
            }
            else
            {
                currentVideoFile = getVideoPath(null);
                try
                {
                    // The drive letter is taken as the first character of the expanded video path.
                    var volume = currentVideoFile.Substring(0, 1).ToUpper();
                    var format = new DriveInfo(volume).DriveFormat;
                    if (format.Equals("FAT32"))
                    {
                        // This reserve is five seconds of video at the configured bitrate: 1000
                        // kbit/s gives 625,000 bytes, which is subtracted from the FAT32 limit so
                        // recording ends before the file reaches 4 GiB.
                        long frameSize = CONFIG.Bitrate * 5000 / 8;
                        videoFileLimit = FAT32_LIMIT - frameSize;
                        Debug.WriteLine("FAT32 limit!");
                    }
                    else
                    {
                        videoFileLimit = -1;
                        Debug.WriteLine("No video limit");
                    }

                    // On CRITICAL the method returns without starting, and checkDiskFreeSapce has
                    // already shown the popup.
                    if (checkDiskFreeSapce() != FreeSpaceResult.CRITICAL)
                    {
                        // video size, Bitrate is kbit/s, we write 30fps
                        videoFileWriter.Open(currentVideoFile, 320, 240, 30, VideoCodec.MSMPEG4v3, CONFIG.Bitrate * 1000);
                    }
                    else
                    {
                        return;
                    }
                }
                catch (System.IO.IOException ex)
                {
                    MessageBox.Show("Error writing file " + currentVideoFile + ":\n"
                        + ex.Message + "\nMake sure you have write permission to the video folder.",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;                
                }

                // The button shows the stop icon while a recording runs.
                btnRecord.Image = imgStopRecord.Image;
                currentVideoFrame = 0;
                // The length limit is counted in frames at a fixed 30 fps. For example, a
                // VideoLimit of 60 s gives 1800 frames; 0 means no limit.
                targetVideoFrame = CONFIG.VideoLimit * 30;
                IsRecording = true;

                recordingTimer.Start();

                lblRecordingProgress.Visible = true;
                recordingProgress.Visible = true;
            }
            // Settings stay disabled while recording and are enabled again once it stops.
            // btnRecord has AutoCheck off, so its check state is set only here.
            settingsToolStripMenuItem.Enabled = btnSettings.Enabled = !IsRecording;
            btnRecord.Checked = IsRecording;
        }

        /// <summary>
        /// The frame thread stops a recording through this, on the UI thread. A recording that the
        /// user has stopped in the meantime is not started again.
        /// </summary>
        private void stopRecording()
        {
            if (IsRecording)
            {
                toggleRecord();
            }
        }

        private void updateTimestampState()
        {
            // Timestamp 1 forces the overlay on and locks it; -1 starts it off and lets the user
            // toggle it; any other value leaves it off and locked.
            timestampToolStripMenuItem.Checked = CONFIG.Timestamp == 1;
            timestampToolStripMenuItem.Enabled = CONFIG.Timestamp == -1;
        }

        /// <summary>
        /// The popup stays visible until its close button is clicked; the heading is red for
        /// critical messages and blue otherwise.
        /// </summary>
        private void showPopup(String text, bool critical)
        {
            popup.Visible = true;
            lblWarn.ForeColor = critical ? Color.Red : Color.Blue;
            lblPopup.Text = text;
        }

        /// <summary>
        /// Checks the drive of the video folder. The warning is suppressed while recording, so the
        /// 300 ms recording timer does not keep reopening it. For example, with 15 GiB free this
        /// returns WARN before recording and NORMAL during it.
        /// </summary>
        private FreeSpaceResult checkDiskFreeSapce()
        {
            var volume = getVideoPath("").Substring(0, 1).ToUpper();

            long freeSpace = new DriveInfo(volume).AvailableFreeSpace;
            if (freeSpace < DISK_CRITICAL_LIMIT)
            {
                showPopup(String.Format("Free disk space on drive {0}: is below 10GB.\nVideo recording is disabled.", volume), true);
                return FreeSpaceResult.CRITICAL;
            }
            else if (freeSpace < DISK_WARN_LIMIT && !IsRecording)
            {
                showPopup(String.Format("Free disk space on drive {0}: is below 20GB.", volume), false);
                return FreeSpaceResult.WARN;
            }

            return FreeSpaceResult.NORMAL;
        }

        /// <summary>
        /// Returning false makes recordingTimer_Tick stop the recording; the check runs only while
        /// a positive FAT32 limit is set.
        /// </summary>
        private bool checkVideoFileSize()
        {
            if (videoFileLimit > 0)
            {
                long frameSize = new FileInfo(currentVideoFile).Length;
                if (frameSize > videoFileLimit)
                {
                    showPopup("Recording stopped due to FAT32 4GB file limit", false);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Negated comparison so the newest files come first.
        /// </summary>
        private static int compareByCreatedDateDesc(FileInfo f1, FileInfo f2)
        {
            var d1 = f1.CreationTime;
            var d2 = f2.CreationTime;
            return -d1.CompareTo(d2);
        }

        /// <summary>
        /// Items 0 and 1 of each menu are the open-folder entry and the separator, and slots 2 to 6
        /// hold up to five files. Both menus are refreshed whenever either one opens.
        /// </summary>
        private void updateRecentFiles()
        {
            // clear recent files
            for (int i = 2; i < 7; i++)
            {
                showImageFolderToolStripMenuItem.DropDownItems[i].Visible = false;
                showVideoFolderToolStripMenuItem.DropDownItems[i].Visible = false;
            }

            // Recent snapshots
            var filenameRegex = new Regex(@"^\d{8}_\d{6}_\d{3}\.bmp$");

            DirectoryInfo dir = new DirectoryInfo(getSnapshotPath(""));
            FileInfo[] files = dir.GetFiles("*.bmp");
            Array.Sort<FileInfo>(files, compareByCreatedDateDesc);

            int fileCount = 2;
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo file = files[i];
                // Only names in the timestamp pattern are listed, so other .bmp files in the
                // folder are skipped.
                if (filenameRegex.IsMatch(file.Name))
                {
                    showImageFolderToolStripMenuItem.DropDownItems[fileCount].Text = file.Name;
                    showImageFolderToolStripMenuItem.DropDownItems[fileCount].Visible = true;
                    fileCount++;
                    // Slot index 7 means all five slots are filled.
                    if (fileCount == 7)
                    {
                        break;
                    }
                }
            }

            // Recent videos
            dir = new DirectoryInfo(getVideoPath(""));
            files = dir.GetFiles("*.avi");
            Array.Sort<FileInfo>(files, compareByCreatedDateDesc);

            filenameRegex = new Regex(@"^\d{8}_\d{6}_\d{3}\.avi$");

            fileCount = 2;
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo file = files[i];
                if (filenameRegex.IsMatch(file.Name))
                {
                    showVideoFolderToolStripMenuItem.DropDownItems[fileCount].Text = file.Name;
                    showVideoFolderToolStripMenuItem.DropDownItems[fileCount].Visible = true;
                    fileCount++;
                    if (fileCount == 7)
                    {
                        break;
                    }
                }
            }        
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit below raises FormClosing again; unhooked so this runs only once.
            this.FormClosing -= MainForm_FormClosing;
            if (IsRecording)
            {
                toggleRecord();
            }
            // The frame source is told to stop, pending messages are processed, and the thread
            // gets up to one second to end before the application exits.
            frameSource.StopFrameSource();
            Application.DoEvents();   // wait for form to close
            frameThread.Join(1000);   // wait for frame source to terminate
            Application.Exit();
        }

        private void screenBox_Resize(object sender, EventArgs e)
        {
            // Create bufferedGraphics which will use the graphics context of the visible image panel
            var bounds = screenBox.ClientRectangle;
            // A new buffer matching the box's current client area is used from the next frame on.
            bufferedGraphics = BufferedGraphicsManager.Current.Allocate(screenBox.CreateGraphics(), bounds);
            bufferedGraphics.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The buffer and timestamp state are set up before the frame thread starts, since
            // DrawFrame uses both. The form is handed to the frame source as its FrameDrawer for
            // the callbacks.
            screenBox_Resize(null, null);
            updateTimestampState();

            // Start frame source in a separate thread
            frameSource = new FrameSource();
            frameSource.FrameDrawer = this;
            frameThread = new Thread(frameSource.StartFrameSource);
            frameThread.Start();

            checkDiskFreeSapce();
        }
        
        private void btnFullsreen_Click(object sender, EventArgs e)
        {
            toggleFullscreen();
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while a child control has focus. F7
        /// toggles playback, and Escape only leaves fullscreen.
        /// </summary>
        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)
            {
                togglePlay();
            }
            else if (e.KeyCode == Keys.F5)
            {
                toggleRecord();
            }
            else if (e.KeyCode == Keys.F3)
            {
                btnSnapshot_Click(null, null);
            }
            else if (e.KeyCode == Keys.F6 && timestampToolStripMenuItem.Enabled)
            {
                timestampToolStripMenuItem.Checked = !timestampToolStripMenuItem.Checked;
            }
            else if (e.KeyCode == Keys.F12 || (e.KeyCode == Keys.Escape && InFullscreenMode))
            {
                toggleFullscreen();
            }
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            toggleRecord();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            new SettingsForm().ShowDialog();
            // The timestamp menu item is refreshed because the dialog may have changed its mode.
            updateTimestampState();
        }

        private void btnVideoSettings_Click(object sender, EventArgs e)
        {
           new VideoSettingsForm().ShowDialog();
        }

        private void btnSnapshot_Click(object sender, EventArgs e)
        {
            // Only a request; the next frame drawn saves it, so nothing is saved while no frames
            // arrive.
            IsSnapshot = true;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void showImageFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {           
            Process.Start("explorer.exe", getSnapshotPath(""));
        }

        private void showVideoFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", getVideoPath(""));
        }

        /// <summary>
        /// Runs every 300 ms while recording and stops the recording when disk space is critical or
        /// the FAT32 file limit is reached.
        /// </summary>
        private void recordingTimer_Tick(object sender, EventArgs e)
        {
            if (checkDiskFreeSapce() != FreeSpaceResult.CRITICAL && checkVideoFileSize())
            {
                // Elapsed time comes from frames written, not wall time. For example, 1850 frames
                // is 61 s, shown as "1:01". With VideoLimit 120 the progress bar shows 50; with no
                // limit (0) it stays empty.
                var currentSecond = currentVideoFrame / 30;
                var currentMinute = currentSecond / 60;
                var currentSecondDisplay = String.Format("{0:0}:{1:00}", currentMinute, currentSecond - currentMinute * 60);
                lblRecordingProgress.Text = String.Format((string)lblRecordingProgress.Tag, Path.GetFileName(currentVideoFile), currentSecondDisplay);
                recordingProgress.Value = CONFIG.VideoLimit > 0 ? currentSecond * 100 / CONFIG.VideoLimit : 0;
            }
            else
            {
                toggleRecord();
            }
        }

        /// <summary>
        /// Shared by all five snapshot items; the item's text is the file name set by
        /// updateRecentFiles, and the file opens with its associated program.
        /// </summary>
        private void snapshot1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            var path = getSnapshotPath(item.Text);
            if (File.Exists(path))
            {
                Process.Start(path);
            }
            else
            {
                MessageBox.Show("File was deleted or moved from Snapshot Folder", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Shared by all five video items, in the same way as for snapshots.
        /// </summary>
        private void video1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            var path = getVideoPath(item.Text);
            if (File.Exists(path))
            {
                Process.Start(path);
            }
            else
            {
                MessageBox.Show("File was deleted or moved from Video Folder", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Hooked to both the snapshot and the video menus.
        /// </summary>
        private void showImageFolderToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            updateRecentFiles();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new AboutForm().ShowDialog();
        }

        private void viewHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string installPath;
            string filePath;

            installPath = null;
            filePath = null;

            try
            {
                // The install path comes from the SOLTEVIA key under HKLM\Software. A missing key
                // or value ends in the catch and the error message, while a missing manual file
                // does nothing.
                installPath = (string)Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software").OpenSubKey("SOLTEVIA").GetValue("InstallPath");
                filePath = Path.Combine(installPath, "SOLTEVIA_GUI_manual.html");
                if (File.Exists(filePath))
                {
                    Process.Start(filePath);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Could not locate help file!\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClosePopup_Click(object sender, EventArgs e)
        {
            popup.Visible = false;
        }

        /// <summary>
        /// Runs once a second from startup and begins playback as soon as the device is detected
        /// while stopped.
        /// </summary>
        private void usbConnectTimer_Tick(object sender, EventArgs e)
        {
            // if not playing and the device is detected, start playing automatically
            if (IsPlaying == false && (frameSource.GetUSBState() == USBState.DETECTED))
            {
                togglePlay();
            }
        }
    }
}
