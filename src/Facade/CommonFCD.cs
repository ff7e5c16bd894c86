/*
 * Totals a money column over every row of a grid, for the sale amount (SUM) and the cost (Cost).
 * Both public methods share one helper that reads cells by column name.
 */
using System;
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 公用Service
    /// </summary>
    public static class CommonFCD
    {
        /// <summary>
        /// 合计金额（SUM列）
        /// </summary>
        public static float GetSum(DataGridView grid)
        {
            return Total(grid, "SUM");
        }

        /// <summary>
        /// 合计成本（Cost列）
        /// </summary>
        public static float GetCost(DataGridView grid)
        {
            return Total(grid, "Cost");
        }

        /// <summary>
        /// 合计一列，空单元格按0计
        /// </summary>
        private static float Total(DataGridView grid, string column)
        {
            float total = 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                object value = row.Cells[column].Value;
                // Null and empty-string cells count as zero, so cells 1.5, empty and 2 give 3.5.
                // Any other non-numeric text makes Convert.ToSingle throw, and an unknown column
                // name throws in the Cells lookup.
                if (value != null && value.ToString() != "")
                {
                    total += Convert.ToSingle(value);
                }
            }
            return total;
        }
    }
}
