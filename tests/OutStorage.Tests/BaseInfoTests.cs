/*
 * Tests the base-information dialog, BaseInfoFrm, both when the out-storage form opens it and when
 * it is shown on its own. The FormTest timer answers message boxes from Answers and runs OnDialog
 * on a modal dialog. Out types and partners added in the dialog must show up in the form's combo
 * boxes on the right tab. The dialog must refuse an empty name or a repeated code, and keep
 * renames and deletions in the database.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.BaseCommon;
using Xunit;

namespace OutStorage.Tests
{
    /// <summary>Out types and partners kept through BaseInfoFrm, and the form's lists that follow them.</summary>
    public class BaseInfoTests : FormTest
    {
        /// <summary>
        /// Builds "Code:Name" strings from the combo's items; the cast fails if any item is not a
        /// Bind.
        /// </summary>
        private static string[] Names(ComboBox box)
        {
            return box.Items.Cast<Bind>().Select(b => b.Code + ":" + b.Name).ToArray();
        }

        [Fact]
        public void OutTypeAddedInTheDialogIsListedAndChoosingItShowsANewNumber()
        {
            var form = Open();
            SelectTab(form, false);

            // The fresh database holds no out types, so after the dialog adds 07 the combo lists
            // only that one.
            ChooseNewOutType(form, "07", "盘亏");

            Assert.Equal(new[] { "07:盘亏" }, Names(Get<ComboBox>(form, "cboOutStorageType")));
            // The issue number is the type code, Z for the Chinese tab, today as yyyyMMdd and a
            // four-digit serial, here 0001.
            Assert.Equal("07Z" + DateTime.Today.ToString("yyyyMMdd") + "0001", Get<Label>(form, "lblChsConsumptionID").Text);
            Assert.Empty(Boxes);
        }

        [Fact]
        public void PartnerAddedOnTheChineseTabIsListedThereAndNotOnTheWesternOne()
        {
            var form = Open();
            SelectTab(form, false);
            // The title is captured inside the callback because the timer closes the dialog as
            // soon as the callback returns.
            string title = null;
            OnDialog = dialog =>
            {
                title = dialog.Text;
                Get<TextBox>(dialog, "txtCode").Text = "S9";
                Get<TextBox>(dialog, "txtName").Text = "饮片厂";
                Get<Button>(dialog, "btnAdd").PerformClick();
            };

            Click(form, "btnConnectShop");
            Assert.Equal("往来单位", title);
            Assert.Equal(new[] { "S9:饮片厂" }, Names(Get<ComboBox>(form, "cboConnectShop")));

            // The partner was added while the Chinese tab was active, so the Western tab's list
            // stays empty.
            SelectTab(form, true);
            Assert.Empty(Names(Get<ComboBox>(form, "cboConnectShop")));
        }

        [Fact]
        public void DialogRefusesAnEmptyFieldAndARepeatedCodeRenamesAndDeletes()
        {
            // This dialog is shown modeless, so the timer never hands it to OnDialog and the test
            // drives it directly.
            var dialog = Show(new BaseInfoFrm(true, "出库类型"));
            var code = Get<TextBox>(dialog, "txtCode");
            var name = Get<TextBox>(dialog, "txtName");
            var grid = Get<DataGridView>(dialog, "dgvBaseInfo");
            Func<string[]> listed = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Code"].Value + ":" + r.Cells["Name"].Value).ToArray();

            code.Text = "01";
            name.Text = "";
            // With an empty name, Add sets only the ErrorProvider text and shows no message box.
            Get<Button>(dialog, "btnAdd").PerformClick();
            Assert.Equal("名称不能为空！", Get<ErrorProvider>(dialog, "error").GetError(name));
            name.Text = "调拨";
            Get<Button>(dialog, "btnAdd").PerformClick();
            code.Text = "02";
            name.Text = "报损";
            Get<Button>(dialog, "btnAdd").PerformClick();
            code.Text = "01";
            name.Text = "又一个";
            Get<Button>(dialog, "btnAdd").PerformClick();
            // The repeated code 01 is refused with one box, and the grid keeps its two rows.
            Assert.Equal(new[] { "该编码已存在！" }, Boxes);
            Assert.Equal(new[] { "01:调拨", "02:报损" }, listed());

            // Update renames the row that holds the current cell, here the second one, and keeps
            // its code 02.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            name.Text = "报废";
            Get<Button>(dialog, "btnUpdate").PerformClick();
            Assert.Equal(new[] { "01:调拨", "02:报废" }, listed());

            grid.CurrentCell = grid.Rows[0].Cells[0];
            // The next message boxes take their answers in order: No leaves row 01 in place, then
            // Yes removes it.
            Answers.Enqueue(DialogResult.No);
            Get<Button>(dialog, "btnDelete").PerformClick();
            Answers.Enqueue(DialogResult.Yes);
            Get<Button>(dialog, "btnDelete").PerformClick();
            Assert.Equal(new[] { "02:报废" }, listed());
            // Reading back through the facade shows that the rename and the deletion reached the
            // database, not only the grid.
            Assert.Equal(new[] { "02:报废" }, new CalmeVik.BRIMETEC.Facade.OutStorageFCD().GetOutStorage().Select(b => b.Code + ":" + b.Name));
        }
    }
}
