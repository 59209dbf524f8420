/*
 * Runs a loop until StopFrameSource is called that reads whole frames from an FTDI device, or
 * makes moving test frames while test mode is on and no device is open, and passes each to
 * MainForm.DrawFrame as the raw bitmap and a rotated copy. StartUSB, GetUSBState and the loop
 * share the device under deviceLock. StartUSB and the loop first act on a close requested through
 * Module1.shouldCloseUSB. A failed read closes the device and reports the error on the form's UI
 * thread.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;

using FTD2XX_NET;

namespace Soltevia
{
    /// <summary>
    /// DETECTED is a camera that is attached and has not been opened since it was attached, so the
    /// connect timer starts it only once per attach.
    /// </summary>
    public enum USBState { NOT_DETECTED, DETECTED, OPENED }

    public class FTDIException : Exception
    {
        public FTDI.FT_STATUS FTDICode { get; private set; }

        public FTDIException(string message, FTDI.FT_STATUS code) : base(message)
        {
            FTDICode = code;
        }
    }

    /// <summary>
    /// Reads 320x240 frames from the camera, 3 bytes a pixel in B, G, R order, rows top to bottom,
    /// and hands each one to the FrameDrawer on its own thread.
    /// </summary>
    public class FrameSource
    {
        private const int WIDTH = 320;
        private const int HEIGHT = 240;
        /// <summary>
        /// 320 x 240 x 3 = 230,400 bytes, the size asked of each Read and the size of the frame
        /// buffer.
        /// </summary>
        private const int FRAME_SIZE = WIDTH * HEIGHT * 3;

        public MainForm FrameDrawer;

        private FTDI device = new FTDI();
        private object deviceLock = new object();
        private volatile bool shouldStop = false;
        /// <summary>
        /// Set from the first open attempt until GetUSBState counts no device; it turns a detected
        /// camera into OPENED so it is not started again during the same attach.
        /// </summary>
        private bool openedSinceAttach = false;
        private byte[] frame = new byte[FRAME_SIZE];
        private Bitmap bitmapOriginal = new Bitmap(WIDTH, HEIGHT, PixelFormat.Format24bppRgb);

        public void StartFrameSource()
        {
            var testClock = Stopwatch.StartNew();
            long testFrame = 0;
            while (!shouldStop)
            {
                bool haveFrame = false;
                lock (deviceLock)
                {
                    // Done under the lock before the read, so a stop requested from the UI closes
                    // the device before another frame is taken.
                    closeIfRequested();
                    if (device.IsOpen)
                    {
                        uint bytesRead = 0;
                        var status = device.Read(frame, FRAME_SIZE, ref bytesRead);
                        if (status == FTDI.FT_STATUS.FT_OK)
                        {
                            haveFrame = true;
                        }
                        else
                        {
                            // Closing makes IsOpen false, so later passes fall back to test frames
                            // or idle instead of retrying the read.
                            device.Close();
                            // On the UI thread, since it can open a dialog.
                            FrameDrawer.BeginInvoke(new Action<FTDIException>(FrameDrawer.StopPlayingOnError),
                                new FTDIException("Reading from the camera failed", status));
                        }
                    }
                }

                if (!haveFrame && !device.IsOpen && Config.get().TestMode)
                {
                    // 30 generated frames a second while no camera plays.
                    var due = testFrame * 1000 / 30 - testClock.ElapsedMilliseconds;
                    if (due > 0)
                    {
                        Thread.Sleep((int)due);
                    }
                    fillTestFrame(testFrame++);
                    haveFrame = true;
                }

                if (haveFrame)
                {
                    drawFrame();
                }
                else
                {
                    Thread.Sleep(50);
                }
            }
            lock (deviceLock)
            {
                device.Close();
            }
        }

        public void StopFrameSource()
        {
            shouldStop = true;
        }

        /// <summary>
        /// Throws FTDIException when no device is counted or the open fails; openedSinceAttach is
        /// set before OpenByIndex, so a failed open still counts as this attach's attempt.
        /// </summary>
        public void StartUSB()
        {
            lock (deviceLock)
            {
                closeIfRequested();
                uint count = 0;
                var status = device.GetNumberOfDevices(ref count);
                if (status == FTDI.FT_STATUS.FT_OK && count == 0)
                {
                    status = FTDI.FT_STATUS.FT_DEVICE_NOT_FOUND;
                }
                if (status != FTDI.FT_STATUS.FT_OK)
                {
                    throw new FTDIException("No camera found", status);
                }
                openedSinceAttach = true;
                status = device.OpenByIndex(0);
                if (status != FTDI.FT_STATUS.FT_OK)
                {
                    throw new FTDIException("The camera could not be opened", status);
                }
            }
        }

        /// <summary>
        /// A count of zero resets openedSinceAttach, so the next attach reads DETECTED again.
        /// </summary>
        public USBState GetUSBState()
        {
            lock (deviceLock)
            {
                uint count = 0;
                device.GetNumberOfDevices(ref count);
                if (count == 0)
                {
                    openedSinceAttach = false;
                    return USBState.NOT_DETECTED;
                }
                return openedSinceAttach ? USBState.OPENED : USBState.DETECTED;
            }
        }

        private void closeIfRequested()
        {
            if (Module1.shouldCloseUSB)
            {
                device.Close();
                Module1.shouldCloseUSB = false;
            }
        }

        private void fillTestFrame(long n)
        {
            // Moving colour gradients, so every frame differs from the one before.
            for (int y = 0; y < HEIGHT; y++)
            {
                for (int x = 0; x < WIDTH; x++)
                {
                    // Byte offset of pixel (x, y): e.g. (10, 2) is (2*320+10)*3 = 1950, holding
                    // blue, green and red in that order.
                    int i = (y * WIDTH + x) * 3;
                    frame[i] = (byte)(x + n * 4);
                    frame[i + 1] = (byte)(y + n * 2);
                    frame[i + 2] = (byte)((x ^ y) + n);
                }
            }
        }

        private void drawFrame()
        {
            // A row of 320 pixels is 960 bytes, already 4-byte aligned, so the stride is the row.
            var data = bitmapOriginal.LockBits(new Rectangle(0, 0, WIDTH, HEIGHT), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            Marshal.Copy(frame, 0, data.Scan0, FRAME_SIZE);
            bitmapOriginal.UnlockBits(data);

            // The clone is rotated so bitmapOriginal keeps the camera's orientation; it is
            // disposed once DrawFrame returns, so a reference the form keeps would point at a
            // disposed bitmap.
            using (var bitmapTransformed = (Bitmap)bitmapOriginal.Clone())
            {
                // 0, 90, 180 and 270 degrees clockwise are RotateFlipType 0 to 3.
                bitmapTransformed.RotateFlip((RotateFlipType)(Config.get().Rotation / 90 % 4));
                FrameDrawer.DrawFrame(bitmapOriginal, bitmapTransformed);
            }
        }
    }
}
