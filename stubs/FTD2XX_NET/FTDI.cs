// Stand-in for FTDI's D2XX driver wrapper and the camera behind the chip, which can't be had
// here. Only the members that Soltevia's FrameSource calls. The camera is attached while the
// file named by the environment variable SOLTEVIA_CAMERA exists; an open device reads that
// file's bytes in order, from its start again at its end, at 30 frames' worth a second.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR
        }

        private const long BYTES_PER_SECOND = 320 * 240 * 3 * 30;

        private FileStream stream;
        private Stopwatch clock;
        private long bytesRead;

        private static string CameraFile
        {
            get { return Environment.GetEnvironmentVariable("SOLTEVIA_CAMERA"); }
        }

        public bool IsOpen
        {
            get { return stream != null; }
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = !String.IsNullOrEmpty(CameraFile) && File.Exists(CameraFile) ? 1u : 0u;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByIndex(uint index)
        {
            uint count = 0;
            GetNumberOfDevices(ref count);
            if (index >= count)
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            try
            {
                stream = File.OpenRead(CameraFile);
            }
            catch (Exception)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            clock = Stopwatch.StartNew();
            bytesRead = 0;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            numBytesRead = 0;
            if (stream == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            // The bytes come no faster than the camera sends them.
            long due = (bytesRead + numBytesToRead) * 1000 / BYTES_PER_SECOND - clock.ElapsedMilliseconds;
            if (due > 0)
            {
                Thread.Sleep((int)due);
            }
            if (!File.Exists(CameraFile) || stream.Length == 0)
            {
                return FT_STATUS.FT_IO_ERROR;
            }
            while (numBytesRead < numBytesToRead)
            {
                int n = stream.Read(dataBuffer, (int)numBytesRead, (int)(numBytesToRead - numBytesRead));
                if (n == 0)
                {
                    stream.Position = 0;
                }
                numBytesRead += (uint)n;
            }
            bytesRead += numBytesRead;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            if (stream != null)
            {
                stream.Dispose();
                stream = null;
            }
            return FT_STATUS.FT_OK;
        }
    }
}
