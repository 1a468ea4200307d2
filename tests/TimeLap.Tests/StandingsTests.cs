/*
 * Checks that a race file is turned into standings snapshots with leader order, gaps, averages and
 * best laps, and that entries without laps are refused. LoadRace reads the file through RaceDataIO
 * and hands the entries and their laps to MakeTimeLap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Tag2ARC;
using Tag2ARC.RaceResult;
using TimeLap;
using Xunit;

public class StandingsTests
{
    /// <summary>
    /// The path is resolved from the test assembly's folder, so race.json must be copied there.
    /// </summary>
    public static readonly string RaceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "race.json");

    public static RaceTimeData LoadRace()
    {
        RaceDataProp prop;
        List<EntryData> entrys;
        Dictionary<string, List<RaceLapData>> entryLaps;
        // Only the entries and their laps feed MakeTimeLap.
        RaceDataIO.Load(RaceFile, out prop, out entrys, out entryLaps);
        return new TimeLapData().MakeTimeLap(entrys, entryLaps);
    }

    [Fact]
    public void ImportedRaceGivesStandingsLeaderFirstWithGaps()
    {
        RaceTimeData race = LoadRace();

        Assert.Equal(3300, race.RaceTime);
        Assert.Equal(3, race.EntryCount);
        // One standing at 0, then one per lap record.
        Assert.Equal(10, race.RaceTimeList.Count);
        List<EntryTimeData> final = race.RaceTimeList.Last().EntryTimeList;
        Assert.Equal(new[] { "Alpha", "Bravo", "Charlie" }, final.Select(e => e.Name));
        // The leader's gap is empty, a car a lap down shows "1lap", and a car on the same lap
        // shows seconds.
        Assert.Equal(new[] { "", "1lap", "2.50" }, final.Select(e => e.Diff));
        // The first lap counts in neither the average nor the best.
        Assert.Equal(2200 / 3.0, final[0].Avg, 6);
        Assert.Equal(600, final[0].BestTime);
        // Bravo trailed Alpha by 1.50 s on the same lap at 21.50 s.
        EntryTimeData bravo = race.RaceTimeList.Single(t => t.Time == 2150).EntryTimeList[1];
        Assert.Equal("1.50", bravo.Diff);
    }

    [Fact]
    public void RaceWithoutLapsIsRefused()
    {
        List<EntryData> entrys = new List<EntryData>() { new EntryData() { Key = "1", Name = "Alpha" } };
        // Each key maps to that entry's own Laps list, and no laps are added to it here.
        Dictionary<string, List<RaceLapData>> entryLaps = entrys.ToDictionary(e => e.Key, e => e.Laps);

        Assert.ThrowsAny<ArgumentException>(() => new TimeLapData().MakeTimeLap(entrys, entryLaps));
    }
}
