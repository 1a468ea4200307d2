// Stand-in for the lap-counting program's library (Tag2ARC): one lap record.
namespace Tag2ARC
{
    public class RaceLapData
    {
        public int Lap { get; set; }
        /// <summary>Lap time in hundredths of a second.</summary>
        public double Time { get; set; }
        /// <summary>Cumulative time in hundredths of a second.</summary>
        public long Totaltime { get; set; }
    }
}
