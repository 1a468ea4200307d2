// Stand-in for the lap-counting program's library (Tag2ARC): one entrant of a race.
using System.Collections.Generic;

namespace Tag2ARC
{
    public class EntryData
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public List<RaceLapData> Laps { get; set; } = new List<RaceLapData>();

        public override string ToString()
        {
            return Name;
        }
    }
}
