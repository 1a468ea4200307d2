namespace TimeLap
{
    /// <summary>
    /// One entrant's standing at one moment. Times are in hundredths of a second.
    /// </summary>
    public class EntryTimeData
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public int Lap { get; set; }
        public double LapTime { get; set; }
        public long Time { get; set; }
        public double TimeSum { get; set; }
        public double Avg { get; set; }
        public double BestTime { get; set; }
        public string Diff { get; set; }

        public EntryTimeData Copy()
        {
            return (EntryTimeData)MemberwiseClone();
        }
    }
}
