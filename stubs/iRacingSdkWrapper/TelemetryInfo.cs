// Part of the iRacingSdkWrapper stand-in: one telemetry sample, parsed from a line of NAME=VALUE pairs.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace iRacingSdkWrapper
{
    public class TelemetryInfo
    {
        /// <summary>
        /// The simulator's per-car arrays have 64 entries.
        /// </summary>
        private const int Cars = 64;

        /// <summary>
        /// The line is parsed here instead of read from the simulator's shared memory. Pairs split
        /// on whitespace and at the first '=', and a repeated name keeps its last value. A missing
        /// name gives a default: 0, or an array of 64 default entries.
        /// </summary>
        internal TelemetryInfo(string sample)
        {
            var values = new Dictionary<string, string>();
            foreach (string pair in sample.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                values[pair.Substring(0, equals)] = pair.Substring(equals + 1);
            }

            Speed = new TelemetryValue<float>(One(values, "Speed", ParseFloat));
            RPM = new TelemetryValue<float>(One(values, "RPM", ParseFloat));
            ShiftIndicatorPct = new TelemetryValue<float>(One(values, "ShiftIndicatorPct", ParseFloat));
            Gear = new TelemetryValue<int>(One(values, "Gear", ParseInt));
            CarIdxF2Time = new TelemetryValue<float[]>(PerCar(values, "CarIdxF2Time", ParseFloat));
            CarIdxOnPitRoad = new TelemetryValue<bool[]>(PerCar(values, "CarIdxOnPitRoad", bool.Parse));
            SessionNum = new TelemetryValue<int>(One(values, "SessionNum", ParseInt));
            SessionFlags = new TelemetryValue<Bitfields.SessionFlag>(new Bitfields.SessionFlag(One(values, "SessionFlags", s => uint.Parse(s, CultureInfo.InvariantCulture))));
            DriverCarIdx = One(values, "DriverCarIdx", ParseInt);
        }

        /// <summary>
        /// Speed in m/s.
        /// </summary>
        public TelemetryValue<float> Speed { get; }
        public TelemetryValue<float> RPM { get; }
        /// <summary>
        /// Shift indicator, from 0 to 1.
        /// </summary>
        public TelemetryValue<float> ShiftIndicatorPct { get; }
        /// <summary>
        /// -1 reverse, 0 neutral, then the forward gears.
        /// </summary>
        public TelemetryValue<int> Gear { get; }
        public TelemetryValue<float[]> CarIdxF2Time { get; }
        public TelemetryValue<bool[]> CarIdxOnPitRoad { get; }
        public TelemetryValue<int> SessionNum { get; }
        public TelemetryValue<Bitfields.SessionFlag> SessionFlags { get; }
        internal int DriverCarIdx { get; }

        private static float ParseFloat(string text) => float.Parse(text, CultureInfo.InvariantCulture);

        private static int ParseInt(string text) => int.Parse(text, CultureInfo.InvariantCulture);

        private static T One<T>(Dictionary<string, string> values, string name, Func<string, T> parse)
        {
            return values.TryGetValue(name, out string text) ? parse(text) : default(T);
        }

        /// <summary>
        /// Only the listed cars are filled: "61,0,83.456" sets entries 0 to 2 and leaves the other
        /// 61 at their default.
        /// </summary>
        private static T[] PerCar<T>(Dictionary<string, string> values, string name, Func<string, T> parse)
        {
            var cars = new T[Cars];
            if (values.TryGetValue(name, out string text))
            {
                string[] items = text.Split(',');
                for (int i = 0; i < items.Length; i++)
                {
                    cars[i] = parse(items[i]);
                }
            }
            return cars;
        }
    }

    public class TelemetryValue<T>
    {
        internal TelemetryValue(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}

namespace iRacingSdkWrapper.Bitfields
{
    /// <summary>
    /// The session flags as the simulator's raw bits.
    /// </summary>
    public class SessionFlag
    {
        public SessionFlag(uint value)
        {
            Value = value;
        }

        public uint Value { get; }
    }
}
