/*
 * Runs the main window: it loads race lap data, previews it as a lap-board image at a chosen
 * moment, and encodes the race into a video. Loading from the race list, a JSON import or an added
 * import all end in RaceLapMode1 or RaceLapMode1Add, which build the shared raceTimeData and reset
 * the track bar. Every preview goes through drawImage, which copies the design controls into
 * raceTimeData and renders the moment picked by the track bar. Saving runs makeRaceMovie on a
 * worker task that pipes PNG frames into an FFmpeg process and sends UI updates back with Invoke.
 * flgMakeMovie is the only signal between that task and the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft;
using Newtonsoft.Json;


using log4net;
using log4net.Config;
using System.Windows.Forms;
using Tag2ARC;
using Tag2ARC.RaceResult;


namespace TimeLap
{
    public partial class Form1 : Form
    {
        private log4net.ILog log = LogManager.GetLogger(typeof(Form1));

        /// <summary>
        /// Set only by the race-list load; the file imports leave it unchanged.
        /// </summary>
        private RaceDataProp raceDataProp = null;
        /// <summary>
        /// The built race timeline that drawImage and makeRaceMovie render from; null until a mode
        /// 1 race is loaded, so drawing before that does nothing.
        /// </summary>
        private RaceTimeData raceTimeData = null;
        /// <summary>
        /// 1 while makeRaceMovie is encoding, 0 otherwise; it is written with Interlocked so the
        /// worker loop and btnPlay_Click on the UI thread agree on when to stop.
        /// </summary>
        private int flgMakeMovie = 0;


        public Form1()
        {
            InitializeComponent();

            // Selecting index 0 raises comboBox1_SelectedIndexChanged, which sets the timer to 100
            // ms so playback starts at x1 speed.
            this.comboBox1.SelectedIndex = 0;

            // Restores the saved design and export settings; setting the numeric values may fire
            // their ValueChanged handlers, which call drawImage, but with no race loaded that
            // draws nothing.
            this.picColorFore.BackColor = Properties.Settings.Default.COLOR_FORE;
            this.picColorFore2.BackColor = Properties.Settings.Default.COLOR_FORE2;
            this.picColorBack.BackColor = Properties.Settings.Default.COLOR_BACK;
            this.numColorBack.Value = Properties.Settings.Default.COLOR_BACK2;
            this.picColorLapTime.BackColor = Properties.Settings.Default.COLOR_LAP;
            this.picColorBestTime.BackColor = Properties.Settings.Default.COLOR_BEST;
            this.numLapViewTime.Value =(decimal)Properties.Settings.Default.LAP_VIEW_TIME;
            this.numBestViewTime.Value = (decimal)Properties.Settings.Default.BEST_VIEW_TIME;
            this.numWidth.Value = Properties.Settings.Default.IMAGE_WIDTH;
            this.numFps.Value=	Properties.Settings.Default.IMAGE_FPS;
            this.numAfterTime.Value=	Properties.Settings.Default.RACE_ENDTIME;
            this.chkViewMode.Checked=Properties.Settings.Default.VIEW_MODE;
        }

        /// <summary>
        /// Lets the user pick a stored race, fills the entry list and title, then builds the
        /// timeline; any error is logged and shown as a load error.
        /// </summary>
        private void menuLoadRacedata_Click(object sender, EventArgs e)
        {
            try
            {
                FrmRaceDataList frm = new FrmRaceDataList();
                if (frm.ShowDialog(this) == DialogResult.OK)
                {

                    // Only the first selected race is used, and an empty selection leaves the
                    // current race untouched.
                    List<RaceDataProp> sels = frm.GetSelectRaceResults();
                    if (sels.Count > 0)
                    {
                        this.raceDataProp = sels[0];

                        List<EntryData> entrys;
                        Dictionary<string, List<RaceLapData>> entryLaps;
                        RaceDataIO.Load(this.raceDataProp, out entrys, out entryLaps);

                        this.lstEntry.Items.Clear();
                        foreach (EntryData entryData in entrys)
                        {
                            this.lstEntry.Items.Add(entryData);
                        }

                        // An empty PrintTitle falls back to the race name for the title box, and
                        // changing the text redraws through txtTitle_TextChanged.
                        if (string.IsNullOrEmpty(this.raceDataProp.PrintTitle) == true)
                        {
                            this.txtTitle.Text = this.raceDataProp.Name;
                        }
                        else
                        {
                            this.txtTitle.Text = this.raceDataProp.PrintTitle;
                        }


                        // Only mode 1 builds a timeline; modes 2 to 4 throw after the list and
                        // title are already replaced, and any other mode leaves the previous
                        // timeline in place.
                        if (raceDataProp.Racemode == 1)
                        {
                            RaceLapMode1(entrys, entryLaps);
                        }
                        else if (raceDataProp.Racemode == 2)
                        {
                            throw new Exception("このレース「周回」にはまだ対応していません。");
                        }
                        else if (raceDataProp.Racemode == 3)
                        {
                            throw new Exception("このレース「ベスト」にはまだ対応していません。");
                        }
                        else if (raceDataProp.Racemode == 4)
                        {
                            throw new Exception("このレース「スタッガー」にはまだ対応していません。");
                        }
                    }
                }
                frm.Close();
                frm.Dispose();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
                MessageBox.Show(ex.Message, "読み込みエラー");
            }
        }

        /// <summary>
        /// Replaces the current race with one read from a chosen JSON file; it follows the same
        /// list, title and mode steps as the race-list load.
        /// </summary>
        private void menuImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ADialog = new OpenFileDialog();
                ADialog.Filter = "レースファイル(*.json)|*.json|すべてのファイル(*.*)|*.*";
                ADialog.FilterIndex = 1;
                ADialog.Title = "レースファイルを選択してください";
                ADialog.RestoreDirectory = true;
                ADialog.CheckFileExists = true;
                ADialog.CheckPathExists = true;

                if (ADialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                RaceDataProp raceProp;
                List<EntryData> entrys;
                Dictionary<string, List<RaceLapData>> entryLaps;
                // This overload reads the race properties from the file as well as the entrants
                // and laps.
                RaceDataIO.Load(ADialog.FileName, out raceProp, out entrys, out entryLaps);

                this.lstEntry.Items.Clear();
                foreach (EntryData entryData in entrys)
                {
                    this.lstEntry.Items.Add(entryData);
                  
                }
                
                if (string.IsNullOrEmpty(raceProp.PrintTitle) == true)
                {
                    this.txtTitle.Text = raceProp.Name;
                }
                else
                {
                    this.txtTitle.Text = raceProp.PrintTitle;
                }



                if (raceProp.Racemode == 1)
                {
                    RaceLapMode1(entrys, entryLaps);
                }
                else if (raceProp.Racemode == 2)
                {
                    throw new Exception("このレース「周回」にはまだ対応していません。");
                }
                else if (raceProp.Racemode == 3)
                {
                    throw new Exception("このレース「ベスト」にはまだ対応していません。");
                }
                else if (raceProp.Racemode == 4)
                {
                    throw new Exception("このレース「スタッガー」にはまだ対応していません。");
                }

            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
                MessageBox.Show(ex.Message, "読み込みエラー");
            }

        }

        /// <summary>
        /// Adds the entrants of another JSON race file to the race already on screen, leaving the
        /// title as it is.
        /// </summary>
        private void menuImportAdd_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ADialog = new OpenFileDialog();
                ADialog.Filter = "レースファイル(*.json)|*.json|すべてのファイル(*.*)|*.*";
                ADialog.FilterIndex = 1;
                ADialog.Title = "レースファイルを選択してください";
                ADialog.RestoreDirectory = true;
                ADialog.CheckFileExists = true;
                ADialog.CheckPathExists = true;

                if (ADialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                RaceDataProp raceProp;
                List<EntryData> entrys;
                Dictionary<string, List<RaceLapData>> entryLaps;
                RaceDataIO.Load(ADialog.FileName, out raceProp, out entrys, out entryLaps);


                if (raceProp.Racemode == 1)
                {
                    RaceLapMode1Add(entrys, entryLaps);
                }
                else if (raceProp.Racemode == 2)
                {
                    throw new Exception("このレース「周回」にはまだ対応していません。");
                }
                else if (raceProp.Racemode == 3)
                {
                    throw new Exception("このレース「ベスト」にはまだ対応していません。");
                }
                else if (raceProp.Racemode == 4)
                {
                    throw new Exception("このレース「スタッガー」にはまだ対応していません。");
                }

            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
                MessageBox.Show(ex.Message, "読み込みエラー");
            }

        }

        /// <summary>
        /// Builds a new timeline from the entrants and their laps and resets the preview to the
        /// start.
        /// </summary>
        private void RaceLapMode1(List<EntryData> entrys, Dictionary<string, List<RaceLapData>> entryLaps)
        {
            TimeLapData timelapdata = new TimeLapData();
            raceTimeData = timelapdata.MakeTimeLap(entrys, entryLaps);

            trackBar1.Minimum = 0;
            // The track bar counts steps of 10 time units, matching drawImage's value*10; for
            // example RaceTime 6000 gives 600 steps plus 15 spare steps past the finish.
            trackBar1.Maximum = (int)(raceTimeData.RaceTime / 10L) + 15;
            trackBar1.Value = 0;
            this.drawImage();

        }

        /// <summary>
        /// Merges another race's entrants into the existing timeline under renamed keys.
        /// </summary>
        private void RaceLapMode1Add(List<EntryData> entrys, Dictionary<string, List<RaceLapData>> entryLaps)
        {
            // Each entrant key gets a time-of-day suffix such as "-142530", so an entrant with the
            // same key in both races stays a separate entry.
            string appendstr = DateTime.Now.ToString("-HHmmss");
            foreach (EntryData entry in entrys)
            {
                // The keys are changed on the EntryData objects themselves, so the list items
                // later carry the same suffixed keys used in the lap dictionary.
                entry.Key = entry.Key + appendstr;
            }

            // The lap dictionary is rebuilt under the suffixed keys so that each entrant's key
            // still finds its laps.
            Dictionary<string, List<RaceLapData>> addEntryLaps = new Dictionary<string, List<RaceLapData>>();
            foreach (string key in entryLaps.Keys)
            {
                addEntryLaps.Add(key + appendstr, entryLaps[key]);

            }

            entryLaps = addEntryLaps;

            TimeLapData timelapdata = new TimeLapData();
            // With no timeline loaded yet, nothing is added and the list and preview stay as they
            // are.
            if (raceTimeData != null)
            {
                raceTimeData = timelapdata.AddTimeLap(raceTimeData, entrys, entryLaps);
                // The added entrants join the list, so that a rebuild from it keeps them.
                foreach (EntryData entryData in entrys)
                {
                    this.lstEntry.Items.Add(entryData);
                }




                trackBar1.Minimum = 0;
                trackBar1.Maximum = (int)(raceTimeData.RaceTime / 10L) + 15;
                trackBar1.Value = 0;
                this.drawImage();
            }
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every change of the track bar value, from the user, timer1 or the movie task, redraws
        /// the preview on the UI thread.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            this.drawImage();
        }


        /// <summary>
        /// Renders the preview at the track bar position; the design controls are copied into
        /// raceTimeData on each call, so a change shows on the next draw without any other step.
        /// </summary>
        private void drawImage()
        {
            try
            {
                if (raceTimeData != null)
                {
                    //デザイン

                    raceTimeData.ColorFore = picColorFore.BackColor;
                    raceTimeData.ColorFore2 = picColorFore2.BackColor;
                    raceTimeData.ColorBack = picColorBack.BackColor;
                    // The transparency box holds a percent, so 50 becomes 0.5.
                    raceTimeData.ColorBackAlpha = (double)numColorBack.Value / 100;
                    raceTimeData.ColorLap = picColorLapTime.BackColor;
                    raceTimeData.ColorBeat = picColorBestTime.BackColor;
                    raceTimeData.LapViewTime = (double)numLapViewTime.Value;
                    raceTimeData.BestViewTime = (double)numBestViewTime.Value;
                    raceTimeData.AfterTime = (int)numAfterTime.Value;
                    raceTimeData.ViewMode = chkViewMode.Checked;

                    raceTimeData.Title = txtTitle.Text;

                    // One track bar step is 10 time units, so value 37 renders time 370.
                    long trackTime = trackBar1.Value * 10;
                    Bitmap img = raceTimeData.MakeLapImage(trackTime, pictureBox1.Width, pictureBox1.Height);
                    // The old bitmap is disposed only after the new one is shown, so the picture
                    // box never points to a disposed image.
                    Image oldImg = pictureBox1.Image;
                    pictureBox1.Image = img;
                    if (oldImg != null)
                    {
                        oldImg.Dispose();
                    }
                }

            }
            catch (Exception e)
            {
                // The error is rethrown after logging, so the handlers that wrap drawImage in try
                // blocks log it a second time.
                log.Error(e.Message, e);
                throw;

            }
        }

        /// <summary>
        /// Advances playback one track bar step per tick and stops at the maximum, though the timer
        /// itself keeps running until Play is pressed again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                int xTrackValue = trackBar1.Value;
                if (xTrackValue < trackBar1.Maximum)
                {
                    trackBar1.Value = xTrackValue + 1;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
            }
        }


        private void pictureBox1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                this.drawImage();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Sets the playback speed by the tick interval, since each tick moves one step of 10
        /// units.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBox1.SelectedIndex >= 0)
                {
                    switch (comboBox1.SelectedIndex)
                    {
                        case 0:
                            // If 100 units make one second, as makeRaceMovie's frame count
                            // implies, 100 ms per step is real time; the later cases halve or
                            // divide this for x2, x5 and x10.
                            timer1.Interval = 1000 / 10;
                            break;
                        case 1:
                            timer1.Interval = 1000 / 20;
                            break;
                        case 2:
                            timer1.Interval = 1000 / 50;
                            break;
                        case 3:
                            timer1.Interval = 1000 / 100;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// While no movie is being made this toggles playback; during encoding the same button
        /// cancels it.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            try
            {
                if (flgMakeMovie == 0)
                {
                    if (timer1.Enabled == true)
                    {
                        timer1.Enabled = false;
                        btnPlay.Text = "再生";
                    }
                    else
                    {
                        timer1.Enabled = true;
                        btnPlay.Text = "停止";
                    }
                }
                else
                {
                    // Clearing the flag makes the next check in either frame loop of makeRaceMovie
                    // stop, after which the file is finished with the frames written so far.
                    Interlocked.Exchange(ref flgMakeMovie, 0);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                timer1.Enabled = false;
                btnPlay.Text = "再生";
                Interlocked.Exchange(ref flgMakeMovie, 0);
            }
        }

        /// <summary>
        /// Asks for an output file, locks the settings controls and starts encoding on a worker
        /// task; the finally block restores the controls only when a cancel or error kept the task
        /// from starting.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            bool flgError = false;
            try
            {
                // The button is disabled before the dialog so a second click can't start another
                // save.
                btnSave.Enabled = false;
                string saveFileName = this.txtTitle.Text;

                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    //はじめのファイル名を指定する
                    //はじめに「ファイル名」で表示される文字列を指定する

                    sfd.Filter = "動画ファイル (*.mp4)|*.mp4|すべてのファイル (*.*)|*.*";

                    // The title becomes the suggested file name with every invalid file name
                    // character changed to '_', so "A/B" is offered as "A_B"; an empty title gives
                    // a timestamped name instead.
                    if (saveFileName != string.Empty)
                    {
                        var wrongchars = Path.GetInvalidFileNameChars();

                        foreach (char chars in wrongchars)
                        {
                            saveFileName = saveFileName.Replace(chars, '_');
                        }
                     
                        sfd.FileName = saveFileName;
                    }
                    else
                    {
                        String dateTime = DateTime.Now.ToString("yyyyMMdd-hhmm");
                        sfd.FileName = dateTime + "_レース動画.mp4";
                    }



                    //ダイアログを表示する
                    if (sfd.ShowDialog() == DialogResult.Cancel)
                    {
                        // Cancelling counts as an error here only so the finally block re-enables
                        // the controls.
                        flgError = true;
                        return;
                    }

                    saveFileName = sfd.FileName;
                }

                timer1.Enabled = false;
                // Playback stops and the button reads stop, because during encoding btnPlay_Click
                // cancels the movie.
                btnPlay.Text = "停止";

                btnSave.Text = "保存中";
                btnSave.Enabled = false;
                grp1.Enabled = false;
                grp2.Enabled = false;
                grp3.Enabled = false;
                txtTitle.Enabled = false;


                trackBar1.Value = 0;

                // FPS and width are read here on the UI thread and passed in, so the worker task
                // doesn't touch these controls.
                double fps = (double)numFps.Value;
                int width = (int)numWidth.Value;

                // The task is not awaited; makeRaceMovie restores the controls itself through
                // endRaceMovieEvent when it finishes.
                Task.Run(() =>
                {
                    makeRaceMovie(saveFileName, fps, width);
                });
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                flgError = true;
                return;

            }
            finally
            {
                if (flgError)
                {
                    btnPlay.Text = "再生";
                    btnSave.Text = "保存";
                    btnSave.Enabled = true;
                    grp1.Enabled = true;
                    grp2.Enabled = true;
                    grp3.Enabled = true;
                    txtTitle.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Runs on a worker task: it renders square frames of the given width for the race and for
        /// the after-finish period, writing each as PNG into FFmpeg's standard input.
        /// </summary>
        private void makeRaceMovie(string fileName, double fps, int width)
        {
            try
            {
                Interlocked.Exchange(ref flgMakeMovie, 1);
                double xRaceTime = raceTimeData.RaceTime;
                // The frame count treats 100 time units as one second; RaceTime 6000 at 10 fps
                // gives 600 frames, and a fraction such as 600.5 makes the loop run 601 times.
                double exportCount = xRaceTime / 100 * fps;

               

                Process p = new Process();
                p.StartInfo.FileName = Application.StartupPath + "\\FFmpeg\\bin\\FFmpeg.exe";
                // FFmpeg reads a stream of PNG images from the pipe at the given rate, writes them
                // with the PNG video codec and overwrites any existing file because of -y.
                p.StartInfo.Arguments = string.Format("-r {0} -f image2pipe -i pipe:.png -vcodec png -r {0} -y \"{1}\"", fps, fileName);
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;


                p.Start();

                int trackval = -1;

                // A double counter lets the loop compare directly with the fractional frame count.
                for (var i = 0d; i < exportCount; i++)
                {


                    if (flgMakeMovie == 0)
                    {
                        break;
                    }

                    // Frames are spread evenly over the race: with 600 frames over RaceTime 6000,
                    // frame i renders time 10*i.
                    double xtime = xRaceTime * (i / exportCount);



                    int newTrackval = (int)(xtime / 10);

                    // The track bar is moved only when its step changes, which limits the blocking
                    // Invoke calls to the UI thread.
                    if (newTrackval != trackval)
                    {


                        // Invoke waits for the UI thread, and setting the value also redraws the
                        // preview there through trackBar1_ValueChanged.
                        this.Invoke((MethodInvoker)(() =>
                        {
                            if (newTrackval <= trackBar1.Maximum)
                            {
                                trackBar1.Value = newTrackval;
                            }

                        }));
                        trackval = newTrackval;
                    }

                    // Each frame is encoded into its own memory stream and copied whole into the
                    // pipe, and both the stream and the bitmap are released after each frame.
                    using (var ms = new MemoryStream())
                    using (Bitmap img = raceTimeData.MakeLapImage((long)xtime, width, width))
                    {

                        img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                        ms.WriteTo(p.StandardInput.BaseStream);


                    }

                }


                //エンドタイム部分
               exportCount = this.raceTimeData.AfterTime * fps;



                for (var i = 0d; i < exportCount; i++)
                {


                    if (flgMakeMovie == 0)
                    {
                        break;
                    }

                    // After the finish, time keeps advancing by one frame's length, 100/fps units,
                    // so 15 s at 10 fps adds 150 frames of 10 units each.
                    double xtime = xRaceTime + (i * (100 / fps));



                    int newTrackval = (int)(xtime / 10);
                    // The bar only has 15 spare steps past the finish, so later frames still
                    // render but leave the bar at its last position.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        if (newTrackval <= trackBar1.Maximum)
                        {
                            trackBar1.Value = newTrackval;
                        }

                    }));
                    trackval = newTrackval;



                    using (var ms = new MemoryStream())
                    using (Bitmap img = raceTimeData.MakeLapImage((long)xtime, width, width))
                    {

                        img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                        ms.WriteTo(p.StandardInput.BaseStream);


                    }

                }



                // Closing stdin ends the piped input, so FFmpeg finishes the file and exits.
                p.StandardInput.Close();
                p.WaitForExit();



                p.Dispose();


            }
            catch (Exception ex)
            {
                // The error is shown on the UI thread; the finally block still runs, so the
                // controls are restored.
                log.Error(ex.Message, ex);
                this.Invoke((MethodInvoker)(() =>
                {
                    errorRaceMovieEvent(ex);
                }));


            }
            finally
            {

                //平行で処理処理がおわったら

                Interlocked.Exchange(ref flgMakeMovie, 0);

                // The flag is cleared and the UI restored whether encoding finished, was cancelled
                // or failed.
                this.Invoke((MethodInvoker)(() =>
                {
                    endRaceMovieEvent();
                }));


            }
        }



        /// <summary>
        /// Returns the window to its idle state after a movie task ends.
        /// </summary>
        private void endRaceMovieEvent()
        {
            timer1.Enabled = false;
            btnPlay.Text = "再生";
            btnSave.Text = "保存";
            btnSave.Enabled = true;
            grp1.Enabled = true;
            grp2.Enabled = true;
            grp3.Enabled = true;
            txtTitle.Enabled = true;
        }

        /// <summary>
        /// Shows a movie error over this form; it is called through Invoke from the worker task.
        /// </summary>
        private void errorRaceMovieEvent(Exception ex)
        {
            MessageBox.Show(this, ex.Message, "動画作成エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets the user pick the text color; the choice is saved to settings at once and the
        /// preview redrawn, and the other color boxes below follow the same steps.
        /// </summary>
        private void picColorFore_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog cd = new ColorDialog();
                cd.Color = picColorFore.BackColor;

                if (cd.ShowDialog() == DialogResult.OK)
                {
                    picColorFore.BackColor = cd.Color;


                    Properties.Settings.Default.COLOR_FORE = cd.Color;
                    Properties.Settings.Default.Save();

                    this.drawImage();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "エラー",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        private void picColorFore2_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog cd = new ColorDialog();
                cd.Color = picColorFore2.BackColor;

                if (cd.ShowDialog() == DialogResult.OK)
                {
                    picColorFore2.BackColor = cd.Color;


                    Properties.Settings.Default.COLOR_FORE2 = cd.Color;
                    Properties.Settings.Default.Save();

                    this.drawImage();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void picColorBack_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog cd = new ColorDialog();
                cd.Color = picColorBack.BackColor;

                if (cd.ShowDialog() == DialogResult.OK)
                {
                    picColorBack.BackColor = cd.Color;

                    Properties.Settings.Default.COLOR_BACK = cd.Color;
                    Properties.Settings.Default.Save();

                    this.drawImage();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void picColorLapTime_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog cd = new ColorDialog();
                cd.Color = picColorLapTime.BackColor;

                if (cd.ShowDialog() == DialogResult.OK)
                {
                    picColorLapTime.BackColor = cd.Color;

                    Properties.Settings.Default.COLOR_LAP = cd.Color;
                    Properties.Settings.Default.Save();

                    this.drawImage();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void picColorBestTime_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog cd = new ColorDialog();
                cd.Color = picColorBestTime.BackColor;

                if (cd.ShowDialog() == DialogResult.OK)
                {
                    picColorBestTime.BackColor = cd.Color;

                    Properties.Settings.Default.COLOR_BEST = cd.Color;
                    Properties.Settings.Default.Save();

                    this.drawImage();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Redraws the preview so a new transparency shows at once; the value itself is saved only
        /// when the form closes.
        /// </summary>
        private void numColorBack_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.drawImage();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
            }
        }

        private void numLapViewTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.drawImage();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
            }
        }

        private void numBestViewTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.drawImage();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Writes the numeric and check box settings back on close; the colors need no step here
        /// because each pick already saved them.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.COLOR_BACK2 = (int)this.numColorBack.Value;
            Properties.Settings.Default.LAP_VIEW_TIME = (double)this.numLapViewTime.Value;
            Properties.Settings.Default.BEST_VIEW_TIME = (double)this.numBestViewTime.Value;
            Properties.Settings.Default.IMAGE_WIDTH = (int)this.numWidth.Value;
            Properties.Settings.Default.IMAGE_FPS = (int)this.numFps.Value;
            Properties.Settings.Default.RACE_ENDTIME = (int)this.numAfterTime.Value;
            Properties.Settings.Default.VIEW_MODE = this.chkViewMode.Checked;

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Redraws so the title typed in shows on the preview at once.
        /// </summary>
        private void txtTitle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.drawImage();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
            }
        }

        private void lstEntry_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the lap editor for the double-clicked entrant and, on OK, rebuilds the whole
        /// timeline from every list item, which resets the track bar to the start.
        /// </summary>
        private void lstEntry_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if(lstEntry.SelectedItem != null)
            {
                EntryData data = (EntryData)lstEntry.SelectedItem;

                FrmRacelap frm = new FrmRacelap();
                frm.SetData(data);
                frm.SetLapData(data.Laps);

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    List<EntryData> entrys = new List<EntryData>();
                    Dictionary<string, List<RaceLapData>> entryLaps = new Dictionary<string, List<RaceLapData>>();



                    // The list items are the single source for the rebuild, so entrants added by
                    // an import join too; two items with the same key would make Add throw here.
                    foreach (EntryData cdata in this.lstEntry.Items)
                    {
                        entrys.Add(cdata);
                        entryLaps.Add(cdata.Key, cdata.Laps);
                    }

                    RaceLapMode1(entrys, entryLaps);
                }
            }
        }
    }
}
