/*
 * Turns per-entry lap records into a series of race standings snapshots. MakeTimeLap, AddTimeLap
 * and ReTimeLap each gather lap records into one list sorted by cumulative time. They fill a new
 * RaceTimeData with the top lap, the entries and the race time, then pass it to UpdateTimeLap.
 * UpdateTimeLap replays the records in order and updates each entry's running lap, time, average
 * and best lap. After each record it appends a snapshot that ranks all entries and gives each
 * entry's gap to the one ahead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace TimeLap
{
	public class TimeLapData
	{
		private log4net.ILog log = log4net.LogManager.GetLogger(typeof(TimeLapData));

		/// <summary>
		/// Ranks by lap descending, with ties going to the earlier cumulative time. Each snapshot
		/// stores Copy() results rather than the map's live objects.
		/// </summary>
		private List<EntryTimeData> getTimeDataList(Dictionary<string, EntryTimeData> entryTimeMap)
		{
			List<EntryTimeData> entryTimeList = new List<EntryTimeData>();
			foreach (KeyValuePair<string, EntryTimeData> kv in entryTimeMap)
			{
				entryTimeList.Add(kv.Value.Copy());
			}
			entryTimeList.Sort(delegate (EntryTimeData a, EntryTimeData b) {
				// For a at lap 3 and b at lap 5, ret is 2, so b sorts first.
				int ret = b.Lap - a.Lap;
				if (ret == 0)
				{
					return a.Time.CompareTo(b.Time);
				}
				return ret;
			});
			return entryTimeList;
		}

		public void UpdateTimeLap(RaceTimeData raceTimeData)
		{
			// entryTimeMap holds running state per key. entryTimeLapMap stores the cumulative time
			// at which each key reached each lap, indexed 0 to MaxLap. If Entrys repeats a key,
			// only its first occurrence is kept.
			Dictionary<string, EntryTimeData> entryTimeMap = new Dictionary<string, EntryTimeData>();
			Dictionary<string, long[]> entryTimeLapMap = new Dictionary<string, long[]>();
			foreach (Tag2ARC.EntryData ed in raceTimeData.Entrys)
			{
				if (!entryTimeMap.ContainsKey(ed.Key))
				{
					EntryTimeData etd = new EntryTimeData()
					{
						Key = ed.Key,
						Name = ed.Name,
						Lap = 0,
						LapTime = 0.0,
						Time = 0
					};
					entryTimeMap.Add(ed.Key, etd);
					entryTimeLapMap.Add(ed.Key, new long[raceTimeData.MaxLap + 1]);

				}
			}
			// Counts distinct keys, not raw Entrys items.
			raceTimeData.EntryCount = entryTimeMap.Count;
			raceTimeData.RaceTimeList = new List<TimeData>();
			TimeData td;
			// The first snapshot, at time 0, shows every entry at lap 0.
			td = new TimeData();
			td.Time = 0;
			td.EntryTimeList = getTimeDataList(entryTimeMap);
			raceTimeData.RaceTimeList.Add(td);

			// Records must arrive in time order, which each public caller ensures by sorting. A
			// key missing from Entrys throws KeyNotFoundException.
			foreach (EntryTimeData ed in raceTimeData.RaceLapDatas)
			{
				EntryTimeData etd_org = entryTimeMap[ed.Key];
				etd_org.Lap = ed.Lap;
				etd_org.LapTime = ed.LapTime;
				etd_org.Time = ed.Time;
				// Lap 1 is left out of the sum, so Avg averages only the later laps. For example,
				// at lap 3 with lap times 30.0 and 32.0, TimeSum is 62.0 and Avg is 31.0.
				if (etd_org.Lap > 1)
				{
					etd_org.TimeSum += etd_org.LapTime;
					etd_org.Avg = etd_org.TimeSum / (etd_org.Lap - 1);
					// A BestTime of 0.0 means no best lap has been set yet.
					if (etd_org.BestTime > 0.0)
					{
						etd_org.BestTime = Math.Min(etd_org.BestTime, etd_org.LapTime);
					} else
					{
						etd_org.BestTime = etd_org.LapTime;
					}
				}
				// A Lap greater than MaxLap would fall outside this array.
				entryTimeLapMap[ed.Key][etd_org.Lap] = etd_org.Time;
				td = new TimeData();
				td.Time = ed.Time;
				td.EntryTimeList = getTimeDataList(entryTimeMap);
				EntryTimeData etdPre = null;
				// Finds the entry that just recorded, keeping the entry ranked directly ahead of
				// it in etdPre.
				foreach (EntryTimeData etd in td.EntryTimeList)
				{
					if (ed.Key.Equals(etd.Key))
					{
						// The leader gets an empty Diff.
						if (etdPre == null)
						{
							etd.Diff = "";
							etd_org.Diff = "";
						}
						else
						{
							// Uses the time at which the entry ahead reached this same lap. For
							// example, 12345 against 12000 gives "3.45".
							long time = entryTimeLapMap[etdPre.Key][etd.Lap];
							double diff = (etd.Time - time) / 100.0;
							int lapdiff = etdPre.Lap - etd.Lap;
							// When the entry ahead is on a later lap, the lap count such as "2lap"
							// replaces the time gap.
							if (lapdiff > 0)
							{
								etd.Diff = string.Format("{0}lap", lapdiff);
								etd_org.Diff = string.Format("{0}lap", lapdiff);
							}
							else
							{
								etd.Diff = diff.ToString("0.00");
								etd_org.Diff = diff.ToString("0.00");
							}
						}
						break;
					}
					etdPre = etd;
				}
				raceTimeData.RaceTimeList.Add(td);
			}
		}

		public RaceTimeData ReTimeLap(RaceTimeData srcRaceTimeData)
		{
			try
			{
				List<EntryTimeData> entryTimeList = srcRaceTimeData.RaceLapDatas;
				int maxlap = srcRaceTimeData.MaxLap;
				// Sorts the source's own list in place and reuses it.
				entryTimeList.Sort(delegate (EntryTimeData a, EntryTimeData b) {
					return a.Time.CompareTo(b.Time);
				});
				RaceTimeData raceTimeData = new RaceTimeData();
				raceTimeData.MaxLap = maxlap;
				raceTimeData.Entrys = srcRaceTimeData.Entrys;
				// An empty list throws ArgumentOutOfRangeException, which is logged and rethrown.
				raceTimeData.RaceTime = entryTimeList[entryTimeList.Count - 1].Time;
				raceTimeData.RaceLapDatas = entryTimeList;
				UpdateTimeLap(raceTimeData);
				return raceTimeData;
			}
			catch (Exception e)
			{
				log.Error(e.Message, e);
				throw;
			}

		}

		public RaceTimeData AddTimeLap(RaceTimeData srcRaceTimeData, List<Tag2ARC.EntryData> entrys, Dictionary<string, List<Tag2ARC.RaceLapData>> entryTime)
		{
			try
			{
				// New records are appended to the source's list, so the source is changed as well.
				List<EntryTimeData> entryTimeList = srcRaceTimeData.RaceLapDatas;
				int maxlap = 0;
				foreach (KeyValuePair<string, List<Tag2ARC.RaceLapData>> entry in entryTime)
				{
					foreach (Tag2ARC.RaceLapData d in entry.Value)
					{
						EntryTimeData etd = new EntryTimeData();
						etd.Key = entry.Key;
						etd.Lap = d.Lap;
						etd.LapTime = d.Time;
						etd.Time = d.Totaltime;
						if (d.Lap > maxlap)
						{
							maxlap = d.Lap;
						}
						entryTimeList.Add(etd);
					}
				}
				// The result keeps the larger of the new records' top lap and the existing MaxLap.
				if (maxlap < srcRaceTimeData.MaxLap)
				{
					maxlap = srcRaceTimeData.MaxLap;
				}
				// The source's Entrys is extended in place, and any duplicate keys are ignored by
				// UpdateTimeLap.
				srcRaceTimeData.Entrys.AddRange(entrys);
				entryTimeList.Sort(delegate (EntryTimeData a, EntryTimeData b) {
					return a.Time.CompareTo(b.Time);
				});
				RaceTimeData raceTimeData = new RaceTimeData();
				raceTimeData.MaxLap = maxlap;
				raceTimeData.Entrys = srcRaceTimeData.Entrys;
				raceTimeData.RaceTime = entryTimeList[entryTimeList.Count - 1].Time;
				raceTimeData.RaceLapDatas = entryTimeList;
				UpdateTimeLap(raceTimeData);
				return raceTimeData;
			}
			catch (Exception e)
			{
				log.Error(e.Message, e);
				throw;
			}

		}

		public RaceTimeData MakeTimeLap(List<Tag2ARC.EntryData> entrys, Dictionary<string, List<Tag2ARC.RaceLapData>> entryTime)
		{
			try {
				List<EntryTimeData> entryTimeList = new List<EntryTimeData>();
				int maxlap = 0;
				foreach (KeyValuePair<string, List<Tag2ARC.RaceLapData>> entry in entryTime)
				{
					foreach (Tag2ARC.RaceLapData d in entry.Value)
					{
						EntryTimeData etd = new EntryTimeData();
						etd.Key = entry.Key;
						etd.Lap = d.Lap;
						etd.LapTime = d.Time;
						etd.Time = d.Totaltime;
						if (d.Lap > maxlap)
						{
							maxlap = d.Lap;
						}
						entryTimeList.Add(etd);
					}
				}
				entryTimeList.Sort(delegate (EntryTimeData a, EntryTimeData b) {
					return a.Time.CompareTo(b.Time);
				});
				RaceTimeData raceTimeData = new RaceTimeData();
				raceTimeData.MaxLap = maxlap;
				raceTimeData.Entrys = entrys;
				raceTimeData.RaceTime = entryTimeList[entryTimeList.Count - 1].Time;
				raceTimeData.RaceLapDatas = entryTimeList;
				UpdateTimeLap(raceTimeData);
				return raceTimeData;
			}
			catch (Exception e)
			{
				log.Error(e.Message, e);
				throw;
			}
		}
	}
}
