using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace TimeLap
{
    /// <summary>
    /// A race's standings over time and the design of its overlay. Times are in hundredths of a
    /// second.
    /// </summary>
    public class RaceTimeData
    {
        public int MaxLap { get; set; }
        public int EntryCount { get; set; }
        public long RaceTime { get; set; }
        public List<Tag2ARC.EntryData> Entrys { get; set; }
        public List<EntryTimeData> RaceLapDatas { get; set; }
        public List<TimeData> RaceTimeList { get; set; }

        public Color ColorFore { get; set; }
        /// <summary>Outline of the text.</summary>
        public Color ColorFore2 { get; set; }
        public Color ColorBack { get; set; }
        public Color ColorLap { get; set; }
        public Color ColorBeat { get; set; }
        /// <summary>Transparency of the background: 0 is opaque, 1 fully transparent.</summary>
        public double ColorBackAlpha { get; set; }
        /// <summary>Seconds an entrant's line stays highlighted after it completes a lap.</summary>
        public double LapViewTime { get; set; }
        /// <summary>Seconds the time of the lap just completed stays shown.</summary>
        public double BestViewTime { get; set; }
        public int AfterTime { get; set; }
        /// <summary>Simple view, without best and average laps.</summary>
        public bool ViewMode { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// Draws the standing at the given race time. Everything drawn is made here, because the
        /// export calls this on a pool thread while the preview calls it on the UI thread.
        /// </summary>
        public Bitmap MakeLapImage(long time, int width, int height)
        {
            // The list is in time order, so the last standing not after the time is the current one.
            TimeData timeData = RaceTimeList[0];
            foreach (TimeData td in RaceTimeList)
            {
                if (td.Time > time)
                {
                    break;
                }
                timeData = td;
            }

            // Where each column starts, as a part of the width: position, name, laps, gap, then
            // best and average laps unless in simple view, then the lap just completed. Position
            // and name are left-aligned, the other numbers right-aligned.
            float[] columns = ViewMode
                ? new float[] { 0.01f, 0.10f, 0.50f, 0.58f, 0.78f, 0.97f }
                : new float[] { 0.01f, 0.09f, 0.33f, 0.41f, 0.55f, 0.69f, 0.83f, 0.98f };
            float lineHeight = (float)height / (EntryCount + 1);
            float emSize = Math.Min(lineHeight * 0.75f, width / (ViewMode ? 20f : 28f));

            Bitmap img = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(img))
            using (FontFamily family = new FontFamily(GenericFontFamilies.SansSerif))
            using (Pen pen = new Pen(ColorFore2, Math.Max(1f, emSize / 6)) { LineJoin = LineJoin.Round })
            using (SolidBrush highlight = new SolidBrush(Color.FromArgb(96, ColorFore)))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.FromArgb((int)Math.Round(255 * (1 - ColorBackAlpha)), ColorBack));
                drawText(g, family, emSize, pen, ColorFore, Title, new RectangleF(columns[0] * width, 0, width, lineHeight), StringAlignment.Near);

                for (int i = 0; i < timeData.EntryTimeList.Count; i++)
                {
                    EntryTimeData etd = timeData.EntryTimeList[i];
                    float y = lineHeight * (i + 1);
                    long sinceLap = time - etd.Time;
                    if (etd.Lap > 0 && sinceLap < LapViewTime * 100)
                    {
                        g.FillRectangle(highlight, 0, y, width, lineHeight);
                    }

                    List<string> texts = new List<string>() { (i + 1).ToString(), etd.Name, etd.Lap.ToString(), etd.Diff };
                    if (!ViewMode)
                    {
                        texts.Add(seconds(etd.BestTime));
                        texts.Add(seconds(etd.Avg));
                    }
                    if (etd.Lap > 0 && sinceLap < BestViewTime * 100)
                    {
                        texts.Add(seconds(etd.LapTime));
                    }
                    for (int c = 0; c < texts.Count; c++)
                    {
                        Color color = c < columns.Length - 2 ? ColorFore : etd.LapTime == etd.BestTime ? ColorBeat : ColorLap;
                        RectangleF rect = new RectangleF(columns[c] * width, y, (columns[c + 1] - columns[c]) * width, lineHeight);
                        drawText(g, family, emSize, pen, color, texts[c], rect, c < 2 ? StringAlignment.Near : StringAlignment.Far);
                    }
                }
            }
            return img;
        }

        private static string seconds(double time)
        {
            return time == 0.0 ? "" : (time / 100).ToString("0.00");
        }

        private static void drawText(Graphics g, FontFamily family, float emSize, Pen pen, Color color, string text, RectangleF rect, StringAlignment alignment)
        {
            using (GraphicsPath path = new GraphicsPath())
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            using (SolidBrush brush = new SolidBrush(color))
            {
                format.Alignment = alignment;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.Character;
                path.AddString(text ?? "", family, (int)FontStyle.Bold, emSize, rect, format);
                g.DrawPath(pen, path);
                g.FillPath(brush, path);
            }
        }
    }
}
