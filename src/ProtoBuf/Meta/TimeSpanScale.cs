namespace ProtoBuf.Meta
{
    /// <summary>
    /// Describes the proto-formatter's way of handling date/times
    /// </summary>
    internal enum TimeSpanScale
    {
        /// <summary>
        /// date-times are treated as durations since the origin, with the scale
        /// defined in days. This is the default.
        /// </summary>
        Days,
        /// <summary>
        /// date-times are treated as durations since the origin, with the scale
        /// defined in hours.
        /// </summary>
        Hours,
        /// <summary>
        /// date-times are treated as durations since the origin, with the scale
        /// defined in minutes.
        /// </summary>
        Minutes,
        /// <summary>
        /// date-times are treated as durations since the origin, with the scale
        /// defined in seconds.
        /// </summary>
        Seconds,

        /// <summary>
        /// date-times are treated as durations since the origin, with the scale
        /// defined in milliseconds.
        /// </summary>
        Milliseconds,

        /// <summary>
        /// date-times are treated as durations since the origin, with the scale
        /// defined in ticks.
        /// </summary>
        Ticks,

        /// <summary>
        /// MinMax sits apart at 15, outside the run of scales above. Days through Ticks take
        /// implicit values 0 to 5, so inserting a member renumbers every scale after it.
        /// </summary>
        MinMax = 15
    }
}
