using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Rennefen.Tests
{
    public class TmpTrialReportWindows
    {
        [Fact]
        public void Trial()
        {
            TestDb.Fresh();
            TestData.Worker(1, "Ann");
            TestData.Worker(2, "Bob");
            DateTime sd = new DateTime(2026, 3, 1), ed = new DateTime(2026, 3, 31);
            TestData.Shift(1, sd, ed);
            TestData.Shift(2, sd, ed);
            TestData.Punch(1, "2026-03-02 08:10:00"); TestData.Punch(1, "2026-03-02 15:50:00");
            TestData.Punch(1, "2026-03-03 07:55:00"); TestData.Punch(1, "2026-03-03 16:30:00");
            TestData.Holiday("2026-03-05", "Spring");
            TestData.Punch(1, "2026-03-09 08:00:00", "0");
            TestData.Punch(2, "2026-03-10 08:00:00"); TestData.Punch(2, "2026-03-10 16:00:00");
            TestDb.Exec("INSERT INTO TOTypes (TOType, Symbol) VALUES ('Sick', 'S')");
            TestDb.Exec("INSERT INTO EmpTOs (wid, TOStart, TOEnd, Reason, IsAbsent, TOType) VALUES (1, '2026-03-04 00:00:00', '2026-03-04 23:59:59', 'flu', 1, 1)");
            Form main = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            main.Show();
            Reports rep = new Reports { MdiParent = main };
            var shown = Ui.Dialogs(() => { rep.Show(); Application.DoEvents(); });
            Console.WriteLine("LOAD " + string.Join("|", shown));
            Ui.Field<DateTimePicker>(rep, "dtpStart").Value = sd;
            Ui.Field<DateTimePicker>(rep, "dtpEnd").Value = ed;
            foreach (string rdo in new[] { "rdoWages", "rdoOverTime", "rdoIncorrectInputs", "rdoEmpInOut", "rdoEmployeeTimeoff" })
            {
                Ui.Field<RadioButton>(rep, rdo).Checked = true;
                main.Activate(); rep.Activate(); Application.DoEvents();
                Console.WriteLine("ACTIVE " + Form.ActiveForm);
                int before = main.MdiChildren.Length;
                shown = Ui.Dialogs(() => { Ui.Click(rep, "btnLaunchReport_Click"); Application.DoEvents(); });
                Console.WriteLine("== " + rdo + " msgs: " + string.Join("|", shown));
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f == main || f == rep || f.Tag != null) continue;
                    f.Tag = "seen";
                    Console.WriteLine("FORM " + f.GetType().Name + " mdiParent=" + (f.MdiParent != null) + " text=" + f.Text);
                    DataGridView g = f.Controls.OfType<ReportViewer>().Select(v => v.Grid).FirstOrDefault() ?? f.Controls.OfType<DataGridView>().FirstOrDefault();
                    if (g == null) continue;
                    Console.WriteLine("COLS " + string.Join(",", g.Columns.Cast<DataGridViewColumn>().Select(c => c.Name)));
                    foreach (DataGridViewRow r in g.Rows) Console.WriteLine("ROW " + string.Join(" | ", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))));
                    Application.DoEvents();
                    System.Diagnostics.Process.Start("sh", "-c \"xwd -root -silent -display $DISPLAY | convert xwd:- /tmp/rwt/" + rdo + ".png\"").WaitForExit();
                }
            }
        }
    }
}
