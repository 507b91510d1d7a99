using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace Rennefen.Tests
{
    public class HolidaysTests
    {
        [Fact]
        public void Explore()
        {
            TestDb.Fresh();
            Console.WriteLine("CULTURE " + System.Globalization.CultureInfo.CurrentCulture.Name);
            TestDb.Exec("insert into Workers (Id, NAME) values (7, 'Sara')");
            TestDb.Exec("insert into TOTypes (TOType, Symbol, Absent) values ('Sick', 'S', 1), ('Trip', 'T', 0)");
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            TestDb.Exec("insert into Holidays (HolidayDate, HolidayType) values (@p0, 'Feast')", today);
            TestDb.Exec("insert into EmpTOs (wid, TOStart, TOEnd, Reason, IsAbsent, TOType) values (7, @p0, @p1, 'flu', 1, 1)", today + " 08:00", today + " 12:00");
            using (Holidays form = new Holidays())
            {
                List<string> shown = Ui.Dialogs(() => { form.Show(); Application.DoEvents(); });
                Console.WriteLine("SHOWN " + string.Join("|", shown));
                DataGridView h = Ui.Field<DataGridView>(form, "dgvHolidays");
                DataGridView t = Ui.Field<DataGridView>(form, "dgvTO");
                Dump(h); Dump(t);
                shown = Ui.Dialogs(() => Ui.Click(form, "btnHolidayAddNew_Click"));
                Console.WriteLine("ADD " + string.Join("|", shown));
                Dump(h);
                shown = Ui.Dialogs(() => Ui.Click(form, "btnAddTO_Click"));
                Console.WriteLine("ADDTO " + string.Join("|", shown));
                Dump(t);
            }
        }

        static void Dump(DataGridView g)
        {
            Console.WriteLine("GRID " + g.Name + " rows=" + g.Rows.Count + " addrows=" + g.AllowUserToAddRows);
            foreach (DataGridViewRow r in g.Rows)
            {
                string s = "";
                foreach (DataGridViewCell c in r.Cells) s += g.Columns[c.ColumnIndex].Name + "=" + (c.Value == null ? "null" : c.Value + ":" + c.Value.GetType().Name) + " ";
                Console.WriteLine("  " + s);
            }
        }
    }
}
