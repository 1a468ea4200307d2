// Stand-in for the lap-counting program's library (Tag2ARC): reads race files.
// A race file is one JSON object: Name, PrintTitle, Racemode and Entrys, each entrant
// {Key, Name, Laps: [{Lap, Time, Totaltime}, ...]}, times in hundredths of a second.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Tag2ARC.RaceResult
{
    public static class RaceDataIO
    {
        public static void Load(string fileName, out RaceDataProp raceDataProp, out List<EntryData> entrys, out Dictionary<string, List<RaceLapData>> entryLaps)
        {
            JObject json = JObject.Parse(File.ReadAllText(fileName));
            raceDataProp = json.ToObject<RaceDataProp>();
            raceDataProp.FileName = fileName;
            entrys = json["Entrys"]?.ToObject<List<EntryData>>() ?? new List<EntryData>();
            // Each key maps to the entrant's own Laps list, so an edit of one is an edit of both.
            entryLaps = entrys.ToDictionary(e => e.Key, e => e.Laps);
        }

        public static void Load(RaceDataProp raceDataProp, out List<EntryData> entrys, out Dictionary<string, List<RaceLapData>> entryLaps)
        {
            RaceDataProp prop;
            Load(raceDataProp.FileName, out prop, out entrys, out entryLaps);
        }
    }
}
