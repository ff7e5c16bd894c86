/*
 * Covers the out-storage form's main path. Medicines are added by barcode, Chinese ID or pinyin
 * search into a tab's grid and its pending table, edited or removed there, and then posted as an
 * issue that lowers stock. Rows reads the grid and Pending reads the database, so each step checks
 * that the two stay in step. The last tests cover the constructors that open with one medicine or
 * one batch, and the exit prompt.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Ctrl;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.OutStorage;
using Xunit;

namespace OutStorage.Tests
{
    /// <summary>Adding, editing, removing and posting medicines through the out-storage form.</summary>
    public class IssueTests : FormTest
    {
        [Fact]
        public void RescanningAMedicineCountsItOnItsOwnRow()
        {
            var form = Open();
            var barCode = Get<TextBoxComm>(form, "txtBarCode");

            Enter(barCode, A);
            Enter(barCode, B);
            Enter(barCode, B);
            Enter(barCode, B);
            Enter(barCode, A);

            // Each repeat scan adds one to the medicine's own row instead of adding a row, giving
            // A 2 and B 3.
            Assert.Equal(new[] { A + ":2", B + ":3" }, Rows(form, true));
            Assert.Equal(new[] { A + ":2", B + ":3" }, Pending(true));
            // The count box shows the row of the last scan, A's.
            Assert.Equal("2", Get<EditNumBox>(form, "nebSellCount").Text);
            // 2 × 12.5 for A plus 3 × 15 for B gives 25 + 45 = 70.
            Assert.Equal("70", Get<EditNumBox>(form, "nebAllSum").Text);
        }

        [Fact]
        public void PinyinSearchOnEachTabListsMatchesAndEnterAddsTheChosenOne()
        {
            var form = Open();
            var mdcSearch = Get<ComboBox>(form, "cboChsCode");
            // "as" matches the pinyin code ASPL but not AMXL, so only 阿司匹林 is listed.
            Enter(mdcSearch, "as");
            Assert.Equal(new[] { "阿司匹林" }, mdcSearch.Items.Cast<Bind>().Select(b => b.Name));
            mdcSearch.SelectedIndex = 0;
            // Press posts real key messages instead of calling OnKeyDown, so the combo handles
            // Enter as if it were typed.
            Press(mdcSearch, Keys.Enter);

            SelectTab(form, false);
            var chsSearch = Get<ComboBox>(form, "txtChsCode");
            // "d" matches both DG and DS; index 1 here is 当归, the herb C1.
            Enter(chsSearch, "d");
            Assert.Equal(new[] { "党参", "当归" }, chsSearch.Items.Cast<Bind>().Select(b => b.Name));
            chsSearch.SelectedIndex = 1;
            Press(chsSearch, Keys.Enter);

            // The Western pick goes to its own pending table and the Chinese pick to the other.
            Assert.Equal(new[] { B + ":1" }, Pending(true));
            Assert.Equal(new[] { C1 + ":1" }, Rows(form, false));
            Assert.Equal(new[] { C1 + ":1" }, Pending(false));
            Assert.Equal("甘肃", Get<TextBoxComm>(form, "txtProductionArea").Text);
            Assert.Equal("药厂", Get<TextBoxComm>(form, "txtProductionFactory").Text);
        }

        [Fact]
        public void ChineseIdBoxAddsByIdAndCountsUp()
        {
            var form = Open();
            SelectTab(form, false);
            var id = Get<TextBoxComm>(form, "txtChsID");

            // Entering C2, C1, C2 keeps rows in first-added order, and C2's second entry raises
            // its count to 2.
            Enter(id, C2);
            Enter(id, C1);
            Enter(id, C2);

            Assert.Equal(new[] { C2 + ":2", C1 + ":1" }, Rows(form, false));
            Assert.Equal(new[] { C2 + ":2", C1 + ":1" }, Pending(false));
            Assert.Equal("", id.Text);
        }

        [Fact]
        public void EditingTheSelectedRowsCountAndPriceStoresBoth()
        {
            var form = Open();
            Enter(Get<TextBoxComm>(form, "txtBarCode"), A);
            Enter(Get<TextBoxComm>(form, "txtBarCode"), B);
            // Making row 0 current makes A the row that the count and price boxes edit.
            Grid(form, true).CurrentCell = Grid(form, true).Rows[0].Cells[0];
            Get<EditNumBox>(form, "nebSellCount").Text = "4";
            Get<EditNumBox>(form, "txtOutPrice").Text = "10.5";

            // Leaving the price box stores both the count and the price in A's pending record.
            Leave(Get<EditNumBox>(form, "txtOutPrice"));

            Assert.Equal(new[] { A + ":4", B + ":1" }, Pending(true));
            Assert.Equal(10.5f, Scalar("SELECT OutPrice FROM OutStorageTemp WHERE BarCode = @BarCode", "@BarCode", A));
            // 4 × 10.5 + 1 × 15 gives 42 + 15 = 57.
            Assert.Equal("57", Get<EditNumBox>(form, "nebAllSum").Text);

            SelectTab(form, false);
            Enter(Get<TextBoxComm>(form, "txtChsID"), C1);
            Get<EditNumBox>(form, "txtSellCount").Text = "30";
            Get<EditNumBox>(form, "txtChsOutPrice").Text = "0.25";
            Leave(Get<EditNumBox>(form, "txtChsOutPrice"));

            Assert.Equal(new[] { C1 + ":30" }, Pending(false));
            Assert.Equal(0.25f, Scalar("SELECT OutPrice FROM OutChsStorageTemp"));
        }

        [Fact]
        public void DeleteKeyDropsTheSelectedRowAndItsPendingRecord()
        {
            var form = Open();
            Enter(Get<TextBoxComm>(form, "txtBarCode"), A);
            Enter(Get<TextBoxComm>(form, "txtBarCode"), B);
            SelectTab(form, false);
            Enter(Get<TextBoxComm>(form, "txtChsID"), C1);

            // C1 is the only Chinese row, so it is current and Delete removes it.
            Key(Grid(form, false), Keys.Delete);
            SelectTab(form, true);
            Grid(form, true).CurrentCell = Grid(form, true).Rows[0].Cells[0];
            Key(Grid(form, true), Keys.Delete);

            Assert.Equal(new[] { B + ":1" }, Rows(form, true));
            Assert.Equal(new[] { B + ":1" }, Pending(true));
            Assert.Empty(Pending(false));
        }

        [Fact]
        public void CancelEmptiesOnlyTheActiveTabsListAndPendingTable()
        {
            var form = Open();
            Enter(Get<TextBoxComm>(form, "txtBarCode"), A);
            SelectTab(form, false);
            Enter(Get<TextBoxComm>(form, "txtChsID"), C1);

            Answers.Enqueue(DialogResult.Yes);
            Click(form, "btnCancel");

            Assert.Equal(new[] { "是否取消该次出库？" }, Boxes);
            Assert.Empty(Rows(form, false));
            Assert.Empty(Pending(false));
            // Only the Chinese tab was active, so the Western pending A is kept.
            Assert.Equal(new[] { A + ":1" }, Pending(true));
        }

        [Fact]
        public void PostingWritesTheIssueLowersStockAndEmptiesTheList()
        {
            // A Western partner, S1, which the form selects below.
            Insert("BaseInfo", "BaseType", "往来单位", "IsMdc", true, "Code", "S1", "Name", "城东药店");
            var form = Open();
            ChooseNewOutType(form, "01", "调拨");
            Get<ComboBox>(form, "cboConnectShop").Text = "城东药店";
            Get<ComboBox>(form, "cboConnectShop").SelectedIndex = 0;
            Enter(Get<TextBoxComm>(form, "txtBarCode"), A);
            Enter(Get<TextBoxComm>(form, "txtBarCode"), A);
            Enter(Get<TextBoxComm>(form, "txtBarCode"), B);
            // Western numbers use X: type code 01, X, today, then a serial.
            string id = "01X" + DateTime.Today.ToString("yyyyMMdd");
            Assert.Equal(id + "0001", Get<Label>(form, "lblConsumptionID").Text);

            Click(form, "btnOutStorage");

            // No answer is queued, so the timer answers the confirmation with OK.
            Assert.Equal(new[] { "是否确定全部出库？" }, Boxes);
            var issue = Query("SELECT * FROM Consumption").Rows[0];
            // 24 equals three units at the in-price 8, and 40 is 25 + 15; the user is the one set
            // in FormTest.
            Assert.Equal(new object[] { id + "0001", 2L, 24f, DateTime.Today.ToString("yyyy-MM-dd"), 40f, "tester" }, issue.ItemArray);
            Assert.Equal(new object[] { id + "0001", 40f, "000001" }, Query("SELECT * FROM ConsmPayWay").Rows[0].ItemArray);
            Assert.Equal(new object[] { id + "0001", "S1" }, Query("SELECT * FROM OutContactShop").Rows[0].ItemArray);
            Assert.Equal(new[] { A + ":2:25", B + ":1:15" }, Query("SELECT BarCode, SellCount, Sum FROM OutStorageDetail").Rows.Cast<System.Data.DataRow>().Select(r => string.Join(":", r.ItemArray)));
            // A's stock drops by its 2 units, from 100 to 98, while the batch table keeps 60
            // because this issue was not made by batch.
            Assert.Equal(98L, Scalar("SELECT Count FROM MdcRoom WHERE BarCode = @BarCode", "@BarCode", A));
            Assert.Equal(60L, Scalar("SELECT Count FROM MdcInStorage"));
            Assert.Empty(Rows(form, true));
            Assert.Empty(Pending(true));
            // The label moves on to the next serial.
            Assert.Equal(id + "0002", Get<Label>(form, "lblConsumptionID").Text);
        }

        [Fact]
        public void PostingByBatchLowersTheBatchToo()
        {
            Insert("BaseInfo", "BaseType", "出库类型", "IsMdc", true, "Code", "02", "Name", "报损");
            // Opens on the Chinese tab with C1 from its seeded batch, under type 报损, whose code 02
            // was inserted above.
            var form = Show(new OutStorageFrm(false, C1, BatchDate, "报损", new MdcRoomPermission(true)));

            Click(form, "btnOutStorage");

            // The herb's stock falls from 5000 to 4999, and its batch falls from 2000 to 1999.
            Assert.Equal(4999L, Scalar("SELECT Count FROM MdcChsRoom WHERE ID = @ID", "@ID", C1));
            Assert.Equal(1999L, Scalar("SELECT Count FROM MdcChsInStorage"));
            // The detail line keeps the batch's in-storage date.
            Assert.Equal("2026-01-05", Scalar("SELECT InStorageDate FROM OutChsStorageDetail"));
            Assert.Equal("02Z" + DateTime.Today.ToString("yyyyMMdd") + "0002", Get<Label>(form, "lblChsConsumptionID").Text);
        }

        [Fact]
        public void OneMedicineConstructorOpensWithThatMedicineAsTheOnlyRow()
        {
            // A pending B is stored before the form opens.
            new CalmeVik.BRIMETEC.Facade.OutStorageFCD().Insert(B, 15f, 1);

            var form = Show(new OutStorageFrm(true, A, "调拨", new MdcRoomPermission(true)));

            // The constructor's medicine is the only row, and the earlier pending B is gone from
            // the table.
            Assert.Equal(new[] { A + ":1" }, Rows(form, true));
            Assert.Equal(new[] { A + ":1" }, Pending(true));
            Assert.Single(Get<TabControl>(form, "tabSellMdc").TabPages);
            Assert.Empty(Boxes);
        }

        [Fact]
        public void InStorageDateConstructorOpensWithTheBatchRowAndTheDateShown()
        {
            var form = Show(new OutStorageFrm(true, A, BatchDate, "调拨", new MdcRoomPermission(true)));

            var row = Grid(form, true).Rows.Cast<DataGridViewRow>().Single();
            // The row carries the batch's values from MdcInStorage, count 60, in-price 7 and batch
            // B1, not A's stock values.
            Assert.Equal(new object[] { A, 60L, 7f, "B1", "2026-01-05" },
                new[] { "BarCode", "Count", "InPrice", "BatchNumber", "InStorageDate" }.Select(c => row.Cells[c].Value));
            Assert.True(Get<DateTimePicker>(form, "dtpInStorage").Visible);
            Assert.Equal(BatchDate, Get<DateTimePicker>(form, "dtpInStorage").Value.Date);
            Assert.Empty(Boxes);
        }

        [Fact]
        public void ClosingAsksFirstAndNoKeepsTheFormOpen()
        {
            var form = Open();

            // No to the exit prompt keeps the form shown and undisposed.
            Answers.Enqueue(DialogResult.No);
            form.Close();
            Assert.False(form.IsDisposed);
            Assert.True(form.Visible);

            Answers.Enqueue(DialogResult.Yes);
            form.Close();
            Assert.Equal(new[] { "是否退出售药？", "是否退出售药？" }, Boxes);
            Assert.False(form.Visible);
        }
    }
}
