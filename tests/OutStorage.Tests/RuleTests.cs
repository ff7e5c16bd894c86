/*
 * Checks the rules the form applies when adding and counting medicines. Also checks how role
 * permissions and the SysDisposition switch decide which tabs and buttons appear. Each test sets
 * its roles or data before calling Open, and a form opened after further inserts reflects them.
 */
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Ctrl;
using Xunit;

namespace OutStorage.Tests
{
    /// <summary>The rules that adding and counting rest on, and the permissions and switches that shape the form.</summary>
    public class RuleTests : FormTest
    {
        [Fact]
        public void UnsellableUnpricedAndUnknownMedicinesAreRefusedWithNothingStored()
        {
            // Adds a stopped herb, C009, on top of FormTest's stock.
            AddChs("C009", "停售中药", "TSZY", 1, 1, true);
            var form = Open();
            var barCode = Get<TextBoxComm>(form, "txtBarCode");

            Enter(barCode, UNSELL);
            Enter(barCode, NOPRICE);
            // "000" matches no barcode.
            Enter(barCode, "000");
            SelectTab(form, false);
            Enter(Get<TextBoxComm>(form, "txtChsID"), "C009");
            Enter(Get<TextBoxComm>(form, "txtChsID"), "C404");

            // Each refusal shows one box, in the order the entries were made, and stores nothing.
            Assert.Equal(new[] { "该药品已经停售！", "未定价！", "未找到该条形码的药品！", "该中药已经停售！", "未找到该ID的药品！" }, Boxes);
            Assert.Empty(Rows(form, true));
            Assert.Empty(Rows(form, false));
            Assert.Empty(Pending(true));
            Assert.Empty(Pending(false));
            // The barcode box is left empty after the refusals.
            Assert.Equal("", barCode.Text);
        }

        [Fact]
        public void NegativeCountIsRefusedAndCountAboveStockWarnsButIsStored()
        {
            var form = Open();
            Enter(Get<TextBoxComm>(form, "txtBarCode"), B);
            var count = Get<EditNumBox>(form, "nebSellCount");

            count.Text = "-1";
            // Leave returns true when Validating was cancelled: -1 is refused and the pending
            // count stays at 1.
            Assert.True(Leave(count));
            Assert.Equal(new[] { B + ":1" }, Pending(true));

            count.Text = "51";
            // 51 is above B's stock of 50, so a warning box appears, but Validating is not
            // cancelled and the count is stored.
            Assert.False(Leave(count));
            Assert.Equal(new[] { "库存数量不足！" }, Boxes);
            Assert.Equal(new[] { B + ":51" }, Pending(true));

            SelectTab(form, false);
            Enter(Get<TextBoxComm>(form, "txtChsID"), C1);
            var chsCount = Get<EditNumBox>(form, "txtSellCount");
            chsCount.Text = "-2";
            Assert.True(Leave(chsCount));
            // The Chinese box refuses -2 through the ErrorProvider instead of a message box.
            Assert.Equal("不能录入负数！", Get<ErrorProvider>(form, "error").GetError(chsCount));
            Assert.Equal(new[] { C1 + ":1" }, Pending(false));
        }

        [Fact]
        public void RoleWithoutWesternSubCodesLosesTheTabAndOnlyX2101KeepsPostingButNotSearch()
        {
            UserLogin.RoleID = 5;
            Insert("RolePermission", "RoleID", 5, "Code", "Z2101");
            var chsOnly = Open();
            Assert.Equal(new[] { "tabMdcChsPage" }, TabNames(chsOnly));

            Insert("RolePermission", "RoleID", 5, "Code", "X2101");
            Insert("RolePermission", "RoleID", 5, "Code", "X21");
            // X2102 is granted to role 6, not to the logged-in role 5.
            Insert("RolePermission", "RoleID", 6, "Code", "X2102");
            var form = Open();
            Assert.Equal(new[] { "tabMdcPage", "tabMdcChsPage" }, TabNames(form));
            Assert.True(Get<Button>(form, "btnOutStorage").Enabled);
            // Posting is enabled and searching is not.
            Assert.False(Get<Button>(form, "btnFind").Enabled);
            Assert.False(Get<EditNumBox>(form, "txtPrice").Visible);
        }

        [Fact]
        public void WesternUpkeepButtonsComeBackAfterAVisitToTheChineseTab()
        {
            UserLogin.RoleID = 2;
            Insert("RolePermission", "RoleID", 2, "Code", "X1101");
            Insert("RolePermission", "RoleID", 2, "Code", "X2101");
            Insert("RolePermission", "RoleID", 2, "Code", "Z2101");
            var form = Open();

            // The Western upkeep button is disabled while the Chinese tab is active.
            SelectTab(form, false);
            Assert.False(Get<Button>(form, "btnOutStorageType").Enabled);
            SelectTab(form, true);

            Assert.True(Get<Button>(form, "btnOutStorageType").Enabled);
            Assert.True(Get<Button>(form, "btnConnectShop").Enabled);
        }

        [Fact]
        public void SysDispositionSwitchAtZeroRemovesItsTab()
        {
            // Setting the Medicine switch to "0" removes the Western tab.
            Sql("UPDATE SysDisposition SET Value = @Value WHERE Name = @Name", "@Value", "0", "@Name", "Medicine");

            var form = Open();

            Assert.Equal(new[] { "tabMdcChsPage" }, TabNames(form));
        }

        /// <summary>
        /// Returns the tab pages' names in tab order.
        /// </summary>
        private static string[] TabNames(Form form)
        {
            var pages = Get<TabControl>(form, "tabSellMdc").TabPages;
            var names = new string[pages.Count];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = pages[i].Name;
            }
            return names;
        }
    }
}
