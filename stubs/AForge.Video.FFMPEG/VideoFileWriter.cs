// Replacement for AForge.Video.FFMPEG, whose FFmpeg build is a Windows-only mixed-mode DLL and
// which NuGet does not serve. Only the members that Soltevia calls. The encoding is done by the
// ffmpeg program: raw bgr24 frames go to its standard input, an AVI file comes out.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace AForge.Video.FFMPEG
{
    public enum VideoCodec
    {
        MSMPEG4v3
    }

    public class VideoFileWriter
    {
        private Process ffmpeg;
        private int width, height;

        public void Open(string fileName, int width, int height, int frameRate, VideoCodec codec, int bitRate)
        {
            lock (this)
            {
                try
                {
                    File.Create(fileName).Dispose();
                }
                catch (UnauthorizedAccessException ex)
                {
                    throw new IOException(ex.Message, ex);
                }
                this.width = width;
                this.height = height;
                var info = new ProcessStartInfo("ffmpeg", String.Format(
                    "-y -loglevel error -f rawvideo -pix_fmt bgr24 -s {0}x{1} -r {2} -i - -c:v {3} -b:v {4} -f avi \"{5}\"",
                    width, height, frameRate, codec.ToString().ToLower(), bitRate, fileName));
                info.UseShellExecute = false;
                info.RedirectStandardInput = true;
                ffmpeg = Process.Start(info);
            }
        }

        public void WriteVideoFrame(Bitmap frame)
        {
            lock (this)
            {
                // A frame that comes while or after the file is closed has no file to go to.
                if (ffmpeg == null)
                {
                    return;
                }
                var data = frame.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                try
                {
                    var row = new byte[width * 3];
                    var input = ffmpeg.StandardInput.BaseStream;
                    for (int y = 0; y < height; y++)
                    {
                        System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                        input.Write(row, 0, row.Length);
                    }
                }
                finally
                {
                    frame.UnlockBits(data);
                }
            }
        }

        public void Close()
        {
            Process closing;
            lock (this)
            {
                closing = ffmpeg;
                ffmpeg = null;
            }
            if (closing != null)
            {
                closing.StandardInput.Close();
                closing.WaitForExit();
                closing.Dispose();
            }
        }
    }
}
