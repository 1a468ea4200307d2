// Stand-in for the lap-counting program's library (Tag2ARC): a dialog that edits one entrant's
// laps. A row can be deleted (a false count) and a total time edited; OK writes the rows back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tag2ARC
{
    public class FrmRacelap : Form
    {
        private DataGridView grdLap = new DataGridView();
        private List<RaceLapData> laps;

        public FrmRacelap()
        {
            ClientSize = new System.Drawing.Size(360, 400);
            grdLap.SetBounds(8, 8, 344, 348);
            grdLap.AllowUserToAddRows = false;
            grdLap.AllowUserToDeleteRows = true;
            grdLap.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdLap.Columns.Add("Lap", "周回");
            grdLap.Columns.Add("Time", "ラップ(s)");
            grdLap.Columns.Add("Totaltime", "合計(s)");
            grdLap.Columns[0].ReadOnly = true;
            grdLap.Columns[1].ReadOnly = true;
            foreach (DataGridViewColumn column in grdLap.Columns)
            {
                column.ValueType = typeof(double);
            }
            grdLap.Columns[1].DefaultCellStyle.Format = "0.00";
            grdLap.Columns[2].DefaultCellStyle.Format = "0.00";
            Button btnOk = new Button() { Text = "OK" };
            btnOk.SetBounds(196, 364, 75, 28);
            btnOk.Click += btnOk_Click;
            Button btnCancel = new Button() { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(277, 364, 75, 28);
            Controls.AddRange(new Control[] { grdLap, btnOk, btnCancel });
            CancelButton = btnCancel;
        }

        public void SetData(EntryData entryData)
        {
            Text = entryData.Name;
        }

        public void SetLapData(List<RaceLapData> laps)
        {
            this.laps = laps;
            grdLap.Rows.Clear();
            foreach (RaceLapData lap in laps)
            {
                grdLap.Rows.Add(lap.Lap, lap.Time / 100.0, lap.Totaltime / 100.0);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            grdLap.EndEdit();
            List<long> totals = grdLap.Rows.Cast<DataGridViewRow>()
                .Select(row => (long)Math.Round(Convert.ToDouble(row.Cells[2].Value) * 100))
                .OrderBy(total => total).ToList();
            laps.Clear();
            long previous = 0;
            foreach (long total in totals)
            {
                laps.Add(new RaceLapData() { Lap = laps.Count + 1, Time = total - previous, Totaltime = total });
                previous = total;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
