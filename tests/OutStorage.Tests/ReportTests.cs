/*
 * Presses 報表's counterpart 报表 and checks the print preview of the issue slip for each tab. The
 * OnDialog callback receives the preview dialog, waits for the form's first progress value and
 * takes its PrintDocument. The test then prints that document into a PreviewPrintController to
 * count its pages.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Ctrl;
using Xunit;

namespace OutStorage.Tests
{
    /// <summary>The issue slip that 报表 previews, drawn from the tab's pending lines.</summary>
    public class ReportTests : FormTest
    {
        /// <summary>Presses 报表 and returns the preview's document; the form's progress goes to the list.</summary>
        private PrintDocument Report(CalmeVik.BRIMETEC.Windows.OutStorage.OutStorageFrm form, List<int> progress)
        {
            PrintDocument document = null;
            OnDialog = dialog =>
            {
                // Pumps messages in up to 20 rounds of 50 ms, about one second, until the form
                // reports progress.
                for (int i = 0; i < 20 && progress.Count == 0; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                document = ((PrintPreviewDialog)dialog).Document;
            };
            // Completed is hooked before the click, so no value is missed.
            form.Completed += progress.Add;
            Click(form, "btnReport");
            return document;
        }

        [Fact]
        public void WesternSlipDrawsBothPendingLinesOnOnePage()
        {
            // A first form is opened and closed with Yes, and its exit prompt is cleared from
            // Boxes before the second form is checked.
            var closed = Open();
            var closedProgress = new List<int>();
            closed.Completed += closedProgress.Add;
            Answers.Enqueue(DialogResult.Yes);
            closed.Close();
            Boxes.Clear();
            var form = Open();
            ChooseNewOutType(form, "01", "调拨");
            Enter(Get<TextBoxComm>(form, "txtBarCode"), A);
            Enter(Get<TextBoxComm>(form, "txtBarCode"), B);
            var progress = new List<int>();

            PrintDocument document = Report(form, progress);

            Assert.Empty(Boxes);
            Assert.Equal("西药出库单", document.DocumentName);
            // PaperSize is in hundredths of an inch, so 950 by 551 is 9.5 by 5.51 inches.
            Assert.Equal(new Size(950, 551), new Size(document.DefaultPageSettings.PaperSize.Width, document.DefaultPageSettings.PaperSize.Height));
            Assert.Equal(new[] { 50, 100, 100 }, progress);
            // The closed form reports nothing while the second form builds its slip.
            Assert.Empty(closedProgress);
            var pages = new PreviewPrintController();
            document.PrintController = pages;
            document.Print();
            // Both pending lines fit on a single page.
            Assert.Single(pages.GetPreviewPageInfo());
        }

        [Fact]
        public void ChineseSlipDrawsTheChinesePendingLines()
        {
            var form = Open();
            SelectTab(form, false);
            ChooseNewOutType(form, "01", "调拨");
            Enter(Get<TextBoxComm>(form, "txtChsID"), C1);
            Enter(Get<TextBoxComm>(form, "txtChsID"), C2);
            Enter(Get<TextBoxComm>(form, "txtChsID"), C2);
            // A Western line is added while the Chinese tab stays active; the slip still follows
            // the active tab.
            Enter(Get<TextBoxComm>(form, "txtBarCode"), A);
            var progress = new List<int>();

            PrintDocument document = Report(form, progress);

            Assert.Empty(Boxes);
            Assert.Equal("中药出库单", document.DocumentName);
            Assert.Equal(new[] { 50, 100, 100 }, progress);
        }
    }
}
