using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Rennefen.Tests
{
    public class AssignShiftsTests
    {
        [Fact]
        public void Probe()
        {
            TestDb.Fresh();
            TestDb.Exec("insert into Workers (NAME) values ('Ann')");
            using (AssignShifts form = new AssignShifts())
            {
                Console.WriteLine("cols0=" + Ui.Field<DataGridView>(form, "dgvShifts").Columns.Count);
                List<string> shown = Ui.Dialogs(() => { form.Show(); Application.DoEvents(); });
                Console.WriteLine("LOAD: " + string.Join(" | ", shown));
                Console.WriteLine("cols1=" + Ui.Field<DataGridView>(form, "dgvShifts").Columns.Count + " disposed=" + form.IsDisposed + " visible=" + form.Visible);
                Console.WriteLine("done=" + Ui.Field<bool>(form, "bDoneLoading") + " items=" + Ui.Field<CheckedListBox>(form, "chklstWorkers").Items.Count);
                shown = Ui.Dialogs(() => Ui.Click(form, "btnAddShift_Click"));
                Console.WriteLine("ADD: " + string.Join(" | ", shown));
                DataGridView g = Ui.Field<DataGridView>(form, "dgvShifts");
                DataGridViewRow r = g.Rows[g.Rows.Count - 1];
                r.Cells["clShiftName"].Value = "Morning";
                r.Cells["clInTime"].Value = "08:00:00";
                r.Cells["clOutTime"].Value = "16:00:00";
                r.Cells["clStartIn"].Value = "07:30:00";
                r.Cells["clEndIn"].Value = "09:00:00";
                r.Cells["clStartOut"].Value = "15:30:00";
                r.Cells["clEndOut"].Value = "18:00:00";
                r.Cells["clMonday"].Value = true;
                shown = Ui.Dialogs(() => Ui.Click(form, "btnSaveShifts_Click"));
                Console.WriteLine("SAVE: " + string.Join(" | ", shown));
                Console.WriteLine("rows=" + TestDb.Scalar("select count(*) from Shifts"));
            }
        }
    }
}
