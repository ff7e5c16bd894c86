/*
 * Tests the search dialog that the form's 搜索 button opens. One issue is posted per tab first. Each
 * search sets the dates, presses find and reads the grid inside the OnDialog callback, which the
 * FormTest timer runs while the dialog is modal. The results follow the form's active tab, and the
 * price columns follow the permission passed to the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Ctrl;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.Find;
using Xunit;

namespace OutStorage.Tests
{
    /// <summary>The search of posted issues, FindOutStorageFrm, opened from the out-storage form.</summary>
    public class FindTests : FormTest
    {
        /// <summary>Runs a search in the dialog that 搜索 opens, between the two days; returns "issue:name:count" lines.</summary>
        private string[] Search(CalmeVik.BRIMETEC.Windows.OutStorage.OutStorageFrm form, DateTime begin, DateTime end)
        {
            // The callback sets these, and it runs before Click returns because Click waits while
            // the modal dialog is open.
            string[] lines = null;
            Form shown = null;
            OnDialog = dialog =>
            {
                shown = dialog;
                Get<DateTimePicker>(dialog, "dtpBeginDate").Value = begin;
                Get<DateTimePicker>(dialog, "dtpEndDate").Value = end;
                Get<Button>(dialog, "btnFind").PerformClick();
                lines = Get<DataGridView>(dialog, "dgvOutStorage").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["ID"].Value + ":" + r.Cells["Name"].Value + ":" + r.Cells["SellCount"].Value).ToArray();
            };
            Click(form, "btnFind");
            // If no modal dialog appeared, shown is still null and this line throws.
            Assert.True(shown.IsDisposed);
            return lines;
        }

        [Fact]
        public void EachKindFindsItsOwnPostedLinesWithinTheDates()
        {
            var form = Open();
            var progress = new List<int>();
            // Completed is hooked before the postings, so every progress value from this test
            // lands in the list.
            form.Completed += progress.Add;
            ChooseNewOutType(form, "01", "调拨");
            Enter(Get<TextBoxComm>(form, "txtBarCode"), A);
            // A is scanned twice, so its posted line has count 2.
            Enter(Get<TextBoxComm>(form, "txtBarCode"), A);
            Click(form, "btnOutStorage");
            SelectTab(form, false);
            Enter(Get<TextBoxComm>(form, "txtChsID"), C2);
            Click(form, "btnOutStorage");
            string day = DateTime.Today.ToString("yyyyMMdd");

            // The Chinese tab is active, so only the 01Z issue is found: 党参 with count 1.
            Assert.Equal(new[] { "01Z" + day + "0001:党参:1" }, Search(form, DateTime.Today, DateTime.Today));
            SelectTab(form, true);
            Assert.Equal(new[] { "01X" + day + "0001:阿莫西林:2" }, Search(form, DateTime.Today.AddDays(-3), DateTime.Today));
            // A range that starts after today finds nothing, and so does one whose start is later
            // than its end.
            Assert.Empty(Search(form, DateTime.Today.AddDays(1), DateTime.Today.AddDays(5)));
            Assert.Empty(Search(form, DateTime.Today, DateTime.Today.AddDays(-1)));
            // After the two postings and four searches, the list holds exactly four values of 100.
            Assert.Equal(new[] { 100, 100, 100, 100 }, progress);
        }

        [Fact]
        public void PriceAndAmountColumnsShowOnlyWithViewOutPrice()
        {
            // With permission false, OutPrice and Sum are hidden; with true, both are shown.
            var hidden = Show(new FindOutStorageFrm(true, new MdcRoomPermission(false)));
            var shown = Show(new FindOutStorageFrm(false, new MdcRoomPermission(true)));

            Assert.False(Get<DataGridView>(hidden, "dgvOutStorage").Columns["OutPrice"].Visible);
            Assert.False(Get<DataGridView>(hidden, "dgvOutStorage").Columns["Sum"].Visible);
            Assert.True(Get<DataGridView>(shown, "dgvOutStorage").Columns["OutPrice"].Visible);
            Assert.True(Get<DataGridView>(shown, "dgvOutStorage").Columns["Sum"].Visible);
        }
    }
}
