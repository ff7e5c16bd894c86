/*
 * Reads medicine data for stock-out and writes the voucher header and its payment lines. Plain
 * lookups by barcode or Chinese ID return whole room rows. The batch lookups join the room table
 * with its inbound batch table, so count, purchase price, inbound date and, for Western medicines,
 * batch number come from the chosen batch, while sale price and descriptive fields come from the
 * room. Pinyin searches return code and name pairs through ToBinds, which OutStorageFCD also uses
 * for its lists. Dates travel as yyyy-MM-dd text in every query here.
 */
using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 药品销售Service
    /// </summary>
    public class SellMedicineFCD
    {
        /// <summary>
        /// 西药批次查询（数量、进价、批号、入库时间取自该批次）
        /// </summary>
        private const string MDC_BATCH_SQL = "SELECT m.BarCode, m.Name, m.ChsCode, m.Standards, m.Unit, m.UnitCode, m.DrugForm, m.LicenseTitle, m.ProductionFactory, m.PriceCode, b.BatchNumber, b.InPrice, m.OutPrice, b.Count, b.InStorageDate, m.IsUnSell FROM MdcRoom m INNER JOIN MdcInStorage b ON b.BarCode = m.BarCode WHERE m.BarCode = @BarCode AND b.InStorageDate = @InStorageDate";

        /// <summary>
        /// 中药批次查询（数量、进价、入库时间取自该批次）
        /// </summary>
        private const string CHS_BATCH_SQL = "SELECT m.ID, m.Name, m.ChsCode, m.Standards, m.Unit, m.UnitCode, m.ProductionArea, m.PriceCode, b.InPrice, m.OutPrice, b.Count, b.InStorageDate, m.IsUnSell FROM MdcChsRoom m INNER JOIN MdcChsInStorage b ON b.ID = m.ID WHERE m.ID = @ID AND b.InStorageDate = @InStorageDate";

        /// <summary>
        /// 按条形码获取西药
        /// </summary>
        /// <param name="barCode">条形码</param>
        public DataTable GetSell(string barCode)
        {
            // Returns all columns of the room row, or an empty table when the barcode is unknown.
            return SqliteHelper.ExecuteDataTable("SELECT * FROM MdcRoom WHERE BarCode = @BarCode", "@BarCode", barCode);
        }

        /// <summary>
        /// 按条形码及入库时间获取西药批次
        /// </summary>
        /// <param name="barCode">条形码</param>
        /// <param name="inDate">入库时间</param>
        public DataTable GetBatchSell(string barCode, DateTime inDate)
        {
            // Only the date part of inDate is used, so any time of day on that date selects the
            // same batch.
            return SqliteHelper.ExecuteDataTable(MDC_BATCH_SQL, "@BarCode", barCode, "@InStorageDate", inDate.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// 按条形码获取西药（预览）
        /// </summary>
        /// <param name="barCode">条形码</param>
        public DataTable GetSellMdcRoom(string barCode)
        {
            // Runs exactly the same query as GetSell.
            return GetSell(barCode);
        }

        /// <summary>
        /// 按ID获取中药
        /// </summary>
        /// <param name="id">中药ID</param>
        public DataTable GetSellMdcChsRoom(string id)
        {
            return SqliteHelper.ExecuteDataTable("SELECT * FROM MdcChsRoom WHERE ID = @ID", "@ID", id);
        }

        /// <summary>
        /// 按ID及入库时间获取中药批次
        /// </summary>
        /// <param name="id">中药ID</param>
        /// <param name="inDate">入库时间</param>
        public DataTable GetSellMdcChsRoom(string id, DateTime inDate)
        {
            // This overload adds the inbound date and returns the batch join instead of the bare
            // room row.
            return SqliteHelper.ExecuteDataTable(CHS_BATCH_SQL, "@ID", id, "@InStorageDate", inDate.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// 按拼音码搜索西药
        /// </summary>
        /// <param name="pinyin">拼音码开头</param>
        public Bind[] GetMdcRoomByChsCode(string pinyin)
        {
            // The input is bound and then followed by '%', so this is a prefix match: "ab" finds
            // codes starting "ab", and SQLite's LIKE also matches "AB". A '%' or '_' in the input
            // still acts as a wildcard.
            return ToBinds(SqliteHelper.ExecuteDataTable("SELECT BarCode, Name FROM MdcRoom WHERE ChsCode LIKE @ChsCode || '%' ORDER BY Name", "@ChsCode", pinyin));
        }

        /// <summary>
        /// 按拼音码搜索中药
        /// </summary>
        /// <param name="pinyin">拼音码开头</param>
        public Bind[] GetMdcChsRoomByChsCode(string pinyin)
        {
            return ToBinds(SqliteHelper.ExecuteDataTable("SELECT ID, Name FROM MdcChsRoom WHERE ChsCode LIKE @ChsCode || '%' ORDER BY Name", "@ChsCode", pinyin));
        }

        /// <summary>
        /// 保存出库单
        /// </summary>
        /// <param name="item">出库单</param>
        public void InsertConsumption(Consumption item)
        {
            // PayDate is saved as yyyy-MM-dd text, dropping the time, which is the form
            // FindOutStorage compares against.
            SqliteHelper.ExecuteNonQuery("INSERT INTO Consumption (ID, Amount, Cost, PayDate, RealPay, Worker) VALUES (@ID, @Amount, @Cost, @PayDate, @RealPay, @Worker)",
                "@ID", item.ID, "@Amount", item.Amount, "@Cost", item.Cost, "@PayDate", item.PayDate.ToString("yyyy-MM-dd"), "@RealPay", item.RealPay, "@Worker", item.Worker);
        }

        /// <summary>
        /// 保存支付方式
        /// </summary>
        /// <param name="id">出库单号</param>
        /// <param name="money">金额</param>
        /// <param name="payWayCode">支付方式代码</param>
        public void SaveConsmPayWay(string id, float money, string payWayCode)
        {
            // Adds one row per payment method, so a voucher paid two ways gets two rows.
            SqliteHelper.ExecuteNonQuery("INSERT INTO ConsmPayWay (ConsumptionID, PayMoney, PayWayCode) VALUES (@ID, @PayMoney, @PayWayCode)",
                "@ID", id, "@PayMoney", money, "@PayWayCode", payWayCode);
        }

        /// <summary>
        /// 将两列（编码、名称）的数据表转为下拉列表项
        /// </summary>
        /// <param name="table">第一列为编码，第二列为名称</param>
        internal static Bind[] ToBinds(DataTable table)
        {
            // The array is sized to the row count, so an empty table gives an empty array. Columns
            // are read by position, and a NULL cell's ToString gives "".
            Bind[] binds = new Bind[table.Rows.Count];
            for (int i = 0; i < binds.Length; i++)
            {
                binds[i] = new Bind(table.Rows[i][0].ToString(), table.Rows[i][1].ToString());
            }
            return binds;
        }
    }
}
