namespace TreeXtractor
{
    /// <summary>
    /// ShareData class, all shared struct is here
    /// </summary>
    public class ShareData
    {
        public ShareData()
        {
        }

        /// <summary>
        /// Struct with main racing data for communication between Class and Form
        /// </summary>
        public struct MainDataRacing
        {
            /// <summary>
            /// myId indexes the per-car arrays best_lap and pit_in, so it must be inside their
            /// length.
            /// </summary>
            public int gear, myId, currentSessionNum;
            public double speed,  max_shifter_range, rpm;
            public float[] best_lap;
            public bool[] pit_in;
            /// <summary>
            /// The arrays hold whatever the telemetry passed in and can be null until the first
            /// update.
            /// </summary>
            public iRacingSdkWrapper.Bitfields.SessionFlag flags;
        }
    }
}
