using System.Collections.Generic;

namespace TimeLap
{
    /// <summary>
    /// The standing at one moment of the race, leader first.
    /// </summary>
    public class TimeData
    {
        public long Time { get; set; }
        public List<EntryTimeData> EntryTimeList { get; set; }
    }
}
