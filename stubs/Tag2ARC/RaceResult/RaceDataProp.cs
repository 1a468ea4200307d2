// Stand-in for the lap-counting program's library (Tag2ARC): what a race file says of its race.
using Newtonsoft.Json;

namespace Tag2ARC.RaceResult
{
    public class RaceDataProp
    {
        public string Name { get; set; }
        public string PrintTitle { get; set; }
        public int Racemode { get; set; }
        /// <summary>The race file this was read from.</summary>
        [JsonIgnore]
        public string FileName { get; set; }
    }
}
