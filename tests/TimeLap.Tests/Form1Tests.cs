/*
 * Drives the main window through reflection: Call invokes its non-public methods by name and Field
 * reads its non-public fields, so renaming one of them in Form1 breaks a test only when it runs.
 * ShowWithRace feeds in the shared race file without going through the race list dialog. A step
 * that opens a modal dialog blocks until the dialog closes, so WhenDialogOpens first arms a timer
 * that finds the dialog and presses its buttons. Tests that lay files beside the program or change
 * settings undo that in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tag2ARC;
using Tag2ARC.RaceResult;
using TimeLap;
using Xunit;

// These drive the main window as the user would, so they need a display (xvfb-run).
// Under a test host, Application.StartupPath is the host's folder: what the program looks for
// beside itself is laid there for the test and taken away after it.
public class Form1Tests
{
    static readonly string FFmpegFolder = Path.Combine(Application.StartupPath, "FFmpeg");

    /// <summary>
    /// An unknown name gives null here and so a NullReferenceException, and an exception thrown
    /// inside the method arrives wrapped in a TargetInvocationException.
    /// </summary>
    static object Call(object target, string name, params object[] args)
    {
        return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
    }

    /// <summary>
    /// Only fields declared on Form1 itself are found, and asking for the wrong control type throws
    /// InvalidCastException.
    /// </summary>
    static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }

    /// <summary>
    /// lstEntry gets the entrants, which the lap editor test reads back from it.
    /// </summary>
    static Form1 ShowWithRace()
    {
        Form1 form = new Form1();
        form.Show();
        RaceDataProp prop;
        List<EntryData> entrys;
        Dictionary<string, List<RaceLapData>> entryLaps;
        RaceDataIO.Load(StandingsTests.RaceFile, out prop, out entrys, out entryLaps);
        Field<ListBox>(form, "lstEntry").Items.AddRange(entrys.ToArray());
        Call(form, "RaceLapMode1", entrys, entryLaps);
        return form;
    }

    // Runs the action on the modal dialog that the user step opens, once it is shown.
    static void WhenDialogOpens<T>(Action<T> action) where T : Form
    {
        // The timer ticks on the UI thread, pumped by the dialog's own message loop while
        // ShowDialog blocks the test.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // Only a visible modal form counts, so when T is Form the main window is never taken.
            T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
            if (dialog != null)
            {
                // Stopping first runs the action once, on the first modal form found, whether or
                // not the action then uses it.
                timer.Stop();
                action(dialog);
            }
        };
        timer.Start();
    }

    static Button ButtonOf(Form dialog, string text)
    {
        return dialog.Controls.OfType<Button>().Single(b => b.Text == text);
    }

    [Fact]
    public void StoredRaceIsListedAndLoaded()
    {
        string folder = Path.Combine(Application.StartupPath, "RaceResult");
        Directory.CreateDirectory(folder);
        File.Copy(StandingsTests.RaceFile, Path.Combine(folder, "race.json"), true);
        try
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                // Armed beforehand, because the menu handler blocks in the dialog until the dialog
                // closes.
                WhenDialogOpens<FrmRaceDataList>(dialog =>
                {
                    dialog.Controls.OfType<ListView>().Single().Items[0].Selected = true;
                    ButtonOf(dialog, "OK").PerformClick();
                });
                Call(form, "menuLoadRacedata_Click", null, EventArgs.Empty);

                Assert.Equal("Final", Field<TextBox>(form, "txtTitle").Text);
                Assert.Equal(3, Field<RaceTimeData>(form, "raceTimeData").EntryCount);
                // The list that the lap editor rebuilds the race from holds the loaded entrants.
                Assert.Equal(new[] { "Alpha", "Bravo", "Charlie" }, Field<ListBox>(form, "lstEntry").Items.Cast<EntryData>().Select(d => d.Name));
            }
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void AddedFileJoinsTheLoadedRace()
    {
        using (Form1 form = ShowWithRace())
        {
            RaceDataProp prop;
            List<EntryData> entrys;
            Dictionary<string, List<RaceLapData>> entryLaps;
            RaceDataIO.Load(StandingsTests.RaceFile, out prop, out entrys, out entryLaps);
            // Adding the same entrants again is expected to give six in the count, in the last
            // standing and in lstEntry.
            Call(form, "RaceLapMode1Add", entrys, entryLaps);

            RaceTimeData race = Field<RaceTimeData>(form, "raceTimeData");
            Assert.Equal(6, race.EntryCount);
            Assert.Equal(6, race.RaceTimeList.Last().EntryTimeList.Count);
            Assert.Equal(6, Field<ListBox>(form, "lstEntry").Items.Count);
        }
    }

    [Fact]
    public void DeletingALapLeavesTheEntrantOneLapFewer()
    {
        using (Form1 form = ShowWithRace())
        {
            ListBox lstEntry = Field<ListBox>(form, "lstEntry");
            lstEntry.SelectedIndex = 0;
            WhenDialogOpens<FrmRacelap>(dialog =>
            {
                DataGridView grid = dialog.Controls.OfType<DataGridView>().Single();
                // Once the second lap is removed, Rows[2] is the old fourth lap, whose total
                // becomes 35 s.
                grid.Rows.RemoveAt(1);
                grid.Rows[2].Cells[2].Value = 35.0;
                // Alpha's remaining laps end at 10.00, 26.00 and now 35.00 s, so OK is expected to
                // leave totals of 1000, 2600 and 3500 hundredths, laps numbered 1 to 3 and lap
                // times of 1000, 1600 and 900.
                ButtonOf(dialog, "OK").PerformClick();
            });
            Call(form, "lstEntry_MouseDoubleClick", null, null);

            List<RaceLapData> laps = ((EntryData)lstEntry.Items[0]).Laps;
            Assert.Equal(new[] { 1, 2, 3 }, laps.Select(l => l.Lap));
            Assert.Equal(new[] { 1000.0, 1600, 900 }, laps.Select(l => l.Time));
            Assert.Equal(3500, laps.Last().Totaltime);
            // The standings are expected to be rebuilt from the edited laps.
            EntryTimeData alpha = Field<RaceTimeData>(form, "raceTimeData").RaceTimeList.Last().EntryTimeList.Single(e => e.Key == "1");
            Assert.Equal(3, alpha.Lap);
        }
    }

    [Fact]
    public void ExportWritesTheOverlayAsATransparentVideo()
    {
        string video = Path.Combine(Path.GetTempPath(), "timelap-test.mp4");
        File.Delete(video);
        Directory.CreateDirectory(Path.Combine(FFmpegFolder, "bin"));
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FFmpeg", "bin", "FFmpeg.exe"), Path.Combine(FFmpegFolder, "bin", "FFmpeg.exe"), true);
        try
        {
            using (Form1 form = ShowWithRace())
            {
                Field<NumericUpDown>(form, "numAfterTime").Value = 1;
                Stopwatch watch = Stopwatch.StartNew();
                // The arguments are the output path, 5 frames a second and a 64-pixel size, and
                // numAfterTime adds the 1 s after the race.
                Call(form, "makeRaceMovie", video, 5.0, 64);
                // The export returns once FFmpeg has finished the file and exited, without
                // waiting out a timeout (these frames take well under a second).
                Assert.Empty(Process.GetProcessesByName("ffmpeg"));
                Assert.InRange(watch.ElapsedMilliseconds, 0, 3000);
            }
        }
        finally
        {
            Directory.Delete(FFmpegFolder, true);
        }

        // -count_frames decodes every frame to count it, and pix_fmt rgba shows that the
        // transparency was kept.
        Process p = Process.Start(new ProcessStartInfo("ffprobe", "-v error -count_frames -show_entries stream=codec_name,pix_fmt,width,height,nb_read_frames -of default=nw=1 \"" + video + "\"")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        });
        string probe = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        // 33 s of race and 1 s after it at 5 frames a second.
        Assert.Equal("codec_name=png\nwidth=64\nheight=64\npix_fmt=rgba\nnb_read_frames=170\n", probe);
    }

    [Fact]
    public void ExportWithoutFFmpegShowsTheErrorAndGivesTheButtonsBack()
    {
        using (Form1 form = ShowWithRace())
        {
            Form message = null;
            WhenDialogOpens<Form>(dialog =>
            {
                if (dialog.Text == "動画作成エラー")
                {
                    message = dialog;
                    // Closing it lets the export return, and message stays null if the first modal
                    // form has another title.
                    dialog.Close();
                }
            });
            // Disabled first, so the check below shows that the failed export enabled it again.
            Field<Button>(form, "btnSave").Enabled = false;
            Call(form, "makeRaceMovie", Path.Combine(Path.GetTempPath(), "timelap-none.mp4"), 10.0, 64);

            Assert.NotNull(message);
            Assert.True(Field<Button>(form, "btnSave").Enabled);
            Assert.Equal("再生", Field<Button>(form, "btnPlay").Text);
        }
    }

    [Fact]
    public void SettingsComeBackAfterTheWindowCloses()
    {
        // The program's settings class is internal, so it is reached by name.
        ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(Form1).Assembly
            .GetType("TimeLap.Properties.Settings").GetProperty("Default").GetValue(null);
        try
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Field<NumericUpDown>(form, "numWidth").Value = 640;
                Field<CheckBox>(form, "chkViewMode").Checked = true;
                form.Close();
            }
            // Reload rereads the stored values, so the second window sees only what was saved,
            // including the untouched defaults that the SettingsSaving handler in Settings writes
            // out.
            settings.Reload();
            using (Form1 form = new Form1())
            {
                Assert.Equal(640, Field<NumericUpDown>(form, "numWidth").Value);
                Assert.True(Field<CheckBox>(form, "chkViewMode").Checked);
                // A setting left at its default comes back as that default.
                Assert.Equal(System.Drawing.Color.Yellow, Field<PictureBox>(form, "picColorLapTime").BackColor);
            }
        }
        finally
        {
            // Reset stores the defaults again, so later runs start from them.
            settings.Reset();
        }
    }
}
