using System.Drawing;
using TimeLap;
using Xunit;

public class LapImageTests
{
    const int Width = 560, Height = 160;

    static RaceTimeData Race(bool viewMode)
    {
        RaceTimeData race = StandingsTests.LoadRace();
        race.ColorFore = Color.White;
        race.ColorFore2 = Color.Black;
        race.ColorBack = Color.Black;
        race.ColorLap = Color.Red;
        race.ColorBeat = Color.Lime;
        race.LapViewTime = 0.8;
        race.BestViewTime = 3;
        race.ViewMode = viewMode;
        race.Title = "Final";
        return race;
    }

    // Pixels of exactly this colour in a part of one line (0 is the title, 1 the leader).
    static int Count(Bitmap img, Color color, int line, double fromX, double toX)
    {
        int lineHeight = Height / 4, count = 0;
        for (int y = line * lineHeight; y < (line + 1) * lineHeight; y++)
        {
            for (int x = (int)(fromX * Width); x < (int)(toX * Width); x++)
            {
                if (img.GetPixel(x, y).ToArgb() == color.ToArgb())
                {
                    count++;
                }
            }
        }
        return count;
    }

    [Fact]
    public void BackgroundKeepsItsTransparency()
    {
        RaceTimeData race = Race(false);
        race.ColorBack = Color.Blue;
        race.ColorBackAlpha = 0.5;

        using (Bitmap img = race.MakeLapImage(0, 300, 200))
        {
            Assert.Equal(new Size(300, 200), img.Size);
            Assert.Equal(Color.FromArgb(128, 0, 0, 255), img.GetPixel(299, 199));
        }
    }

    [Fact]
    public void CompletedLapIsHighlightedThenShowsItsTimeInLapOrBestColour()
    {
        RaceTimeData race = Race(false);

        // Alpha's fourth lap (6.00 s, its best) ended at 32.00 s and Bravo's third (11.50 s, not
        // its best) at 33.00 s.
        using (Bitmap img = race.MakeLapImage(3310, Width, Height))
        {
            Assert.True(Count(img, Color.Lime, 1, 0.83, 1) > 0);
            Assert.Equal(0, Count(img, Color.Red, 1, 0, 1));
            Assert.True(Count(img, Color.Red, 2, 0.83, 1) > 0);
            // Only Bravo's line, within 0.8 s of its lap, is highlighted where nothing is written.
            Assert.Equal(Color.Black.ToArgb(), img.GetPixel(Width / 2, Height / 4 + 2).ToArgb());
            Assert.NotEqual(Color.Black.ToArgb(), img.GetPixel(Width / 2, Height / 2 + 2).ToArgb());
        }
        using (Bitmap img = race.MakeLapImage(3200 + 310, Width, Height))
        {
            Assert.Equal(0, Count(img, Color.Lime, 1, 0, 1));
            Assert.Equal(Color.Black.ToArgb(), img.GetPixel(Width / 2, Height / 2 + 2).ToArgb());
        }
    }

    [Fact]
    public void SimpleViewLeavesOutBestAndAverage()
    {
        // Between the leader's gap, which is empty, and the lap column stand best and average.
        using (Bitmap full = Race(false).MakeLapImage(4000, Width, Height))
        using (Bitmap simple = Race(true).MakeLapImage(4000, Width, Height))
        {
            Assert.True(Count(full, Color.White, 1, 0.63, 0.80) > 0);
            Assert.Equal(0, Count(simple, Color.White, 1, 0.63, 0.80));
        }
    }
}
