using System;

namespace Soltevia
{
    static class Module1
    {
        /// <summary>
        /// Set by togglePlay to stop playback; the frame source closes the device and clears it.
        /// </summary>
        public static volatile bool shouldCloseUSB = false;

        /// <summary>
        /// Milliseconds since the system started, wrapping at 2^32 like winmm's timeGetTime.
        /// </summary>
        public static uint timeGetTime()
        {
            return (uint)Environment.TickCount;
        }
    }
}
