// Stand-in for the lap-counting program's library (Tag2ARC): a dialog that lists the races
// stored in the folder RaceResult beside the program, one race file each.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Tag2ARC.RaceResult
{
    public class FrmRaceDataList : Form
    {
        private ListView lstRace = new ListView();

        public FrmRaceDataList()
        {
            Text = "レースデータ読み込み";
            ClientSize = new System.Drawing.Size(480, 320);
            lstRace.View = View.Details;
            lstRace.FullRowSelect = true;
            lstRace.HideSelection = false;
            lstRace.SetBounds(8, 8, 464, 268);
            lstRace.Columns.Add("レース名", 180);
            lstRace.Columns.Add("タイトル", 200);
            lstRace.Columns.Add("モード", 60);
            Button btnOk = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            btnOk.SetBounds(316, 284, 75, 28);
            Button btnCancel = new Button() { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(397, 284, 75, 28);
            Controls.AddRange(new Control[] { lstRace, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            string folder = Path.Combine(Application.StartupPath, "RaceResult");
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.json"))
                {
                    RaceDataProp prop;
                    List<EntryData> entrys;
                    Dictionary<string, List<RaceLapData>> entryLaps;
                    RaceDataIO.Load(file, out prop, out entrys, out entryLaps);
                    ListViewItem item = new ListViewItem(new string[] { prop.Name, prop.PrintTitle, prop.Racemode.ToString() });
                    item.Tag = prop;
                    lstRace.Items.Add(item);
                }
            }
        }

        public List<RaceDataProp> GetSelectRaceResults()
        {
            List<RaceDataProp> sels = new List<RaceDataProp>();
            foreach (ListViewItem item in lstRace.SelectedItems)
            {
                sels.Add((RaceDataProp)item.Tag);
            }
            return sels;
        }
    }
}
