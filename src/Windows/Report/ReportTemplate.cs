/*
 * Builds a print-preview outbound slip for western or Chinese drugs from the pending outbound
 * records. Each public method reads the pending rows, looks up each row's drug for name, spec and
 * unit, and turns every match into six strings in the given number format. ShowReport then sums
 * the amounts, draws a header on every page and pages the lines through a PrintDocument shown in a
 * preview dialog. Paging state is a counter shared by the BeginPrint and PrintPage handlers, and
 * progress goes out as a percentage through the static Completed event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;

namespace CalmeVik.BRIMETEC.Windows.Report
{
    /// <summary>
    /// 报表模板（出库单）
    /// </summary>
    public static class ReportTemplate
    {
        /// <summary>
        /// 报表进度委托
        /// </summary>
        /// <param name="present">进度</param>
        public delegate void CompleteHandler(int present);
        /// <summary>
        /// 报表进度事件
        /// </summary>
        public static event CompleteHandler Completed;

        /// <summary>
        /// 表格各列标题
        /// </summary>
        private static readonly string[] HEADERS = { "药品名称", "规格", "单位", "出库单价", "出库数量", "金额" };

        /// <summary>
        /// 表格各列左边距（百分之一英寸）
        /// </summary>
        private static readonly int[] COLUMNS = { 40, 300, 450, 530, 650, 770 };

        /// <summary>
        /// 行高（百分之一英寸）
        /// </summary>
        private const int LINE_HEIGHT = 22;

        /// <summary>
        /// 西药出库单
        /// </summary>
        /// <param name="paperSize">纸张</param>
        /// <param name="consumptionID">出库单号</param>
        /// <param name="outType">出库类型</param>
        /// <param name="connectShop">往来单位</param>
        public static void OutMdcStorageReport(BRIMETEC_PaperSize paperSize, string consumptionID, string outType, string connectShop)
        {
            SellMedicineFCD sellMedicineFCD = new SellMedicineFCD();
            List<string[]> lines = new List<string[]>();
            foreach (DataRow curRow in new OutStorageFCD().GetOutMdcStorage().Rows)
            {
                // Western rows are matched to drugs by BarCode, and their prices and amounts use
                // two decimals.
                AddLine(lines, sellMedicineFCD.GetSell(curRow["BarCode"].ToString()), curRow, "0.00");
            }
            ShowReport(paperSize, "西药出库单", "0.00", consumptionID, outType, connectShop, lines);
        }

        /// <summary>
        /// 中药出库单
        /// </summary>
        /// <param name="paperSize">纸张</param>
        /// <param name="consumptionID">出库单号</param>
        /// <param name="outType">出库类型</param>
        /// <param name="connectShop">往来单位</param>
        public static void OutMdcChsStorageReport(BRIMETEC_PaperSize paperSize, string consumptionID, string outType, string connectShop)
        {
            SellMedicineFCD sellMedicineFCD = new SellMedicineFCD();
            List<string[]> lines = new List<string[]>();
            foreach (DataRow curRow in new OutStorageFCD().GetOutMdcChsStorage().Rows)
            {
                // Chinese rows are matched by ChsMdcID, and their prices and amounts use four
                // decimals.
                AddLine(lines, sellMedicineFCD.GetSellMdcChsRoom(curRow["ChsMdcID"].ToString()), curRow, "0.0000");
            }
            ShowReport(paperSize, "中药出库单", "0.0000", consumptionID, outType, connectShop, lines);
        }

        /// <summary>
        /// 加入一行：名称、规格、单位取自药品，单价、数量取自待出库记录
        /// </summary>
        private static void AddLine(List<string[]> lines, DataTable medicine, DataRow pending, string format)
        {
            // A pending row whose drug lookup returns no rows is left out of the slip and out of
            // the total.
            if (medicine.Rows.Count < 1)
            {
                return;
            }
            DataRow mdc = medicine.Rows[0];
            double outPrice = Convert.ToDouble(pending["OutPrice"]);
            int sellCount = Convert.ToInt32(pending["SellCount"]);
            // Cells follow the HEADERS order. With "0.00", OutPrice 12.5 and SellCount 3 give
            // "12.50", "3" and "37.50"; the amount is multiplied first and rounded only when
            // formatted.
            lines.Add(new string[] { mdc["Name"].ToString(), mdc["Standards"].ToString(), mdc["Unit"].ToString(),
                outPrice.ToString(format), sellCount.ToString(), (outPrice * sellCount).ToString(format) });
        }

        /// <summary>
        /// 纸张尺寸（百分之一英寸）
        /// </summary>
        private static PaperSize GetPaperSize(BRIMETEC_PaperSize paperSize)
        {
            // Every paperSize value falls to default, giving 950 × 551 hundredths of an inch,
            // which is 9.5 × 5.51 inches.
            switch (paperSize)
            {
                default:
                    return new PaperSize("Ct", 950, 551);
            }
        }

        /// <summary>
        /// 打印预览出库单
        /// </summary>
        private static void ShowReport(BRIMETEC_PaperSize paperSize, string title, string format, string consumptionID, string outType, string connectShop, List<string[]> lines)
        {
            double total = 0;
            foreach (string[] line in lines)
            {
                // Adding the already formatted amounts makes the total equal the sum of the
                // printed figures rather than the sum of the unrounded products.
                total += double.Parse(line[5]);
            }
            string[] heads = { "单号：" + consumptionID, "出库类型：" + outType, "往来单位：" + connectShop,
                "日期：" + DateTime.Today.ToString("yyyy-MM-dd"), "经手人：" + UserLogin.UserName };
            // next is the index of the first line not yet drawn, and it carries over from one page
            // to the next.
            int next = 0;
            PrintDocument document = new PrintDocument();
            document.DocumentName = title;
            document.DefaultPageSettings.PaperSize = GetPaperSize(paperSize);
            document.DefaultPageSettings.Margins = new Margins(40, 40, 30, 30);
            // The reset happens at each print run, so printing again from the preview starts from
            // the first line instead of where the preview stopped.
            document.BeginPrint += delegate { next = 0; };
            document.PrintPage += delegate (object sender, PrintPageEventArgs e)
            {
                using (Font titleFont = new Font("宋体", 16F, FontStyle.Bold))
                using (Font font = new Font("宋体", 10F))
                {
                    Graphics g = e.Graphics;
                    float y = e.MarginBounds.Top;
                    g.DrawString(title, titleFont, Brushes.Black, (e.PageBounds.Width - g.MeasureString(title, titleFont).Width) / 2, y);
                    y += 36;
                    for (int i = 0; i < heads.Length; i++)
                    {
                        // The five header items sit 180 units apart starting at 40, so x is 40,
                        // 220, 400, 580 and 760.
                        g.DrawString(heads[i], font, Brushes.Black, COLUMNS[0] + i * 180, y);
                    }
                    y += LINE_HEIGHT + 6;
                    DrawLine(g, font, HEADERS, y);
                    // The rule under the column titles runs from the first column to 40 units
                    // short of the page's right edge.
                    g.DrawLine(Pens.Black, COLUMNS[0], y + LINE_HEIGHT - 4, e.PageBounds.Width - 40, y + LINE_HEIGHT - 4);
                    y += LINE_HEIGHT;
                    // Rows stop while two line heights still fit, which keeps room for the total.
                    // With margins 30, rows start at y = 116 and may start up to y = 477 (521 −
                    // 44), so 17 rows fit on each page.
                    while (next < lines.Count && y + 2 * LINE_HEIGHT <= e.MarginBounds.Bottom)
                    {
                        DrawLine(g, font, lines[next], y);
                        y += LINE_HEIGHT;
                        next++;
                        // Progress is the share of lines drawn so far; 3 of 7 gives 300 / 7 = 42.
                        // lines.Count cannot be zero inside this loop.
                        OnCompleted(next * 100 / lines.Count);
                    }
                    // With no lines, one page is drawn with its headers and a total of zero.
                    e.HasMorePages = next < lines.Count;
                    if (!e.HasMorePages)
                    {
                        g.DrawString("合计：" + total.ToString(format), font, Brushes.Black, COLUMNS[5], y);
                    }
                }
            };
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Text = title;
                dialog.Document = document;
                dialog.ShowDialog();
            }
            // Sent after the preview dialog closes, so listeners get 100 even when there were no
            // lines.
            OnCompleted(100);
        }

        /// <summary>
        /// 画一行表格
        /// </summary>
        private static void DrawLine(Graphics g, Font font, string[] cells, float y)
        {
            // Cell i is drawn at COLUMNS[i], so cells may hold at most six entries.
            for (int i = 0; i < cells.Length; i++)
            {
                g.DrawString(cells[i], font, Brushes.Black, COLUMNS[i], y);
            }
        }

        /// <summary>
        /// 报告进度
        /// </summary>
        private static void OnCompleted(int present)
        {
            if (Completed != null)
            {
                Completed(present);
            }
        }
    }
}
