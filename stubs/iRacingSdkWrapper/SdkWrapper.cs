// Stand-in for the iRacingSdkWrapper library, with only what the dashboard calls. The simulator is
// not rebuilt: its telemetry comes from the text file named by IRSDK_TELEMETRY, one sample a line.
using System;
using System.IO;
using System.Threading;

namespace iRacingSdkWrapper
{
    public class SdkWrapper
    {
        private volatile bool running;

        /// <summary>
        /// The driver's own car index, from the sample's DriverCarIdx.
        /// </summary>
        public int DriverId { get; private set; }

        public event EventHandler<TelemetryUpdatedEventArgs> TelemetryUpdated;

        // The samples hold no session info, so this is never raised.
#pragma warning disable 0067
        public event EventHandler<SessionInfoUpdatedEventArgs> SessionInfoUpdated;
#pragma warning restore 0067

        /// <summary>
        /// Reads the samples on a background thread and raises TelemetryUpdated once a line at the
        /// simulator's 60 Hz, on the SynchronizationContext that called Start. Without the file it
        /// stays unconnected and raises nothing.
        /// </summary>
        public void Start()
        {
            string path = Environment.GetEnvironmentVariable("IRSDK_TELEMETRY");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return;
            }
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            running = true;
            new Thread(() => Read(path, context)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Ends the reading; samples already read but not yet raised are dropped.
        /// </summary>
        public void Stop()
        {
            running = false;
        }

        private void Read(string path, SynchronizationContext context)
        {
            foreach (string line in File.ReadLines(path))
            {
                if (!running)
                {
                    return;
                }
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                var sample = new TelemetryInfo(line);
                context.Post(_ =>
                {
                    if (running)
                    {
                        DriverId = sample.DriverCarIdx;
                        TelemetryUpdated?.Invoke(this, new TelemetryUpdatedEventArgs(sample));
                    }
                }, null);
                Thread.Sleep(1000 / 60);
            }
        }

        public class TelemetryUpdatedEventArgs : EventArgs
        {
            public TelemetryUpdatedEventArgs(TelemetryInfo telemetryInfo)
            {
                TelemetryInfo = telemetryInfo;
            }

            public TelemetryInfo TelemetryInfo { get; }
        }

        public class SessionInfoUpdatedEventArgs : EventArgs
        {
        }
    }
}
