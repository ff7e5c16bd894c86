/*
 * Runs the stock-out work for Western (Mdc) and Chinese (Chs) medicines. Items are first staged in
 * OutStorageTemp or OutChsStorageTemp, keyed by barcode or Chinese medicine ID, and read back in
 * the order they were added. A voucher number is generated per out type and medicine kind. Each
 * grid row is then saved as a detail line and subtracted from room stock, and also from its
 * inbound batch when the batch method is used. The lookup lists for out types and trading partners
 * come from BaseInfoFCD and are turned into Bind items.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 出库Service
    /// </summary>
    public class OutStorageFCD
    {
        /// <summary>
        /// 出库类型
        /// </summary>
        private const string OUT_STORAGE_TYPE = "出库类型";

        /// <summary>
        /// 往来单位
        /// </summary>
        private const string CONNECT_SHOP = "往来单位";

        /// <summary>
        /// 基础信息Service
        /// </summary>
        private BaseInfoFCD baseInfoFCD = new BaseInfoFCD();

        /// <summary>
        /// 加入待出库西药
        /// </summary>
        public void Insert(string barCode, float price, int sellCount)
        {
            // Nothing here checks for an already staged barcode, so adding the same one twice
            // gives two rows, which Update and Delete then treat together.
            SqliteHelper.ExecuteNonQuery("INSERT INTO OutStorageTemp (BarCode, OutPrice, SellCount) VALUES (@BarCode, @OutPrice, @SellCount)",
                "@BarCode", barCode, "@OutPrice", price, "@SellCount", sellCount);
        }

        /// <summary>
        /// 修改待出库西药
        /// </summary>
        public void Update(string barCode, float price, int sellCount)
        {
            // Changes every staged row with this barcode; if the barcode is not staged, no row
            // changes.
            SqliteHelper.ExecuteNonQuery("UPDATE OutStorageTemp SET OutPrice = @OutPrice, SellCount = @SellCount WHERE BarCode = @BarCode",
                "@BarCode", barCode, "@OutPrice", price, "@SellCount", sellCount);
        }

        /// <summary>
        /// 删除一种待出库西药
        /// </summary>
        public void Delete(string barCode)
        {
            SqliteHelper.ExecuteNonQuery("DELETE FROM OutStorageTemp WHERE BarCode = @BarCode", "@BarCode", barCode);
        }

        /// <summary>
        /// 清空待出库西药
        /// </summary>
        public void Delete()
        {
            // Empties the whole Western staging table, whatever the barcode.
            SqliteHelper.ExecuteNonQuery("DELETE FROM OutStorageTemp");
        }

        /// <summary>
        /// 加入待出库中药
        /// </summary>
        public void InsertChs(string id, float price, int sellCount)
        {
            // Chinese items are keyed by ChsMdcID, bound under the parameter name @ID.
            SqliteHelper.ExecuteNonQuery("INSERT INTO OutChsStorageTemp (ChsMdcID, OutPrice, SellCount) VALUES (@ID, @OutPrice, @SellCount)",
                "@ID", id, "@OutPrice", price, "@SellCount", sellCount);
        }

        /// <summary>
        /// 修改待出库中药
        /// </summary>
        public void UpdateChs(string id, float price, int sellCount)
        {
            // Changes every staged row with this ID, or none if it is not staged.
            SqliteHelper.ExecuteNonQuery("UPDATE OutChsStorageTemp SET OutPrice = @OutPrice, SellCount = @SellCount WHERE ChsMdcID = @ID",
                "@ID", id, "@OutPrice", price, "@SellCount", sellCount);
        }

        /// <summary>
        /// 删除一种待出库中药
        /// </summary>
        public void DeleteChs(string id)
        {
            SqliteHelper.ExecuteNonQuery("DELETE FROM OutChsStorageTemp WHERE ChsMdcID = @ID", "@ID", id);
        }

        /// <summary>
        /// 清空待出库中药
        /// </summary>
        public void DeleteChs()
        {
            // Empties the whole Chinese staging table.
            SqliteHelper.ExecuteNonQuery("DELETE FROM OutChsStorageTemp");
        }

        /// <summary>
        /// 获取待出库西药（按加入顺序）
        /// </summary>
        public DataTable GetOutMdcStorage()
        {
            // SQLite's implicit rowid grows with each insert, so items come back in the order they
            // were staged.
            return SqliteHelper.ExecuteDataTable("SELECT BarCode, SellCount, OutPrice FROM OutStorageTemp ORDER BY rowid");
        }

        /// <summary>
        /// 获取待出库中药（按加入顺序）
        /// </summary>
        public DataTable GetOutMdcChsStorage()
        {
            return SqliteHelper.ExecuteDataTable("SELECT ChsMdcID, SellCount, OutPrice FROM OutChsStorageTemp ORDER BY rowid");
        }

        /// <summary>
        /// 获取出库类型
        /// </summary>
        public Bind[] GetOutStorage()
        {
            // Out types are read only from the Western (IsMdc true) set; there is no separate
            // Chinese list here.
            return SellMedicineFCD.ToBinds(baseInfoFCD.GetBaseInfo(OUT_STORAGE_TYPE, true));
        }

        /// <summary>
        /// 获取西药往来单位
        /// </summary>
        public Bind[] GetMdcConnectShop()
        {
            return SellMedicineFCD.ToBinds(baseInfoFCD.GetBaseInfo(CONNECT_SHOP, true));
        }

        /// <summary>
        /// 获取中药往来单位
        /// </summary>
        public Bind[] GetMdcChsConnectShop()
        {
            // Chinese trading partners are the same category stored with IsMdc false.
            return SellMedicineFCD.ToBinds(baseInfoFCD.GetBaseInfo(CONNECT_SHOP, false));
        }

        /// <summary>
        /// 生成西药出库单号
        /// </summary>
        /// <param name="typeCode">出库类型代码</param>
        public string GetNewMdcConsumptionID(string typeCode)
        {
            // The "X" suffix keeps Western numbers apart from Chinese ones, which use "Z", under
            // the same out type code.
            return GetNewConsumptionID(typeCode + "X");
        }

        /// <summary>
        /// 生成中药出库单号
        /// </summary>
        /// <param name="typeCode">出库类型代码</param>
        public string GetNewMdcChsConsumptionID(string typeCode)
        {
            return GetNewConsumptionID(typeCode + "Z");
        }

        /// <summary>
        /// 生成出库单号：前缀 + 当天日期 + 四位流水号
        /// </summary>
        private string GetNewConsumptionID(string prefix)
        {
            // Appends today's date as yyyyMMdd, so the four-digit sequence restarts each day for
            // each type and kind.
            prefix += DateTime.Now.ToString("yyyyMMdd");
            // Only IDs exactly four characters longer than the prefix are counted. Because the
            // width is fixed, the text MAX also gives the highest number.
            object maxID = SqliteHelper.ExecuteScalar("SELECT MAX(ID) FROM Consumption WHERE substr(ID, 1, length(@Prefix)) = @Prefix AND length(ID) = length(@Prefix) + 4", "@Prefix", prefix);
            // With no match, MAX returns DBNull, which is not a string, so the sequence starts at
            // 1. Otherwise the last four digits plus one are used (0007 becomes 0008), and
            // int.Parse throws if those characters are not digits.
            int sequence = maxID is string ? int.Parse(((string)maxID).Substring(prefix.Length)) + 1 : 1;
            // Zero-pads to four digits, so 8 becomes "0008".
            return prefix + sequence.ToString("0000");
        }

        /// <summary>
        /// 保存出库往来单位
        /// </summary>
        public void InsertOutContactShop(string consumpID, string shopCode)
        {
            // Links the voucher number to a trading partner code; one row is added per call.
            SqliteHelper.ExecuteNonQuery("INSERT INTO OutContactShop (ConsumptionID, ShopCode) VALUES (@ID, @ShopCode)", "@ID", consumpID, "@ShopCode", shopCode);
        }

        /// <summary>
        /// 西药出库：保存明细并减少库存
        /// </summary>
        public void OutStorage(DataGridView grid, string consumpID)
        {
            OutMdc(grid, consumpID, false);
        }

        /// <summary>
        /// 西药按入库批次出库：保存明细并减少库存及批次数量
        /// </summary>
        public void OutBatchStorage(DataGridView grid, string consumpID)
        {
            // Same as OutStorage but also lowers the matching inbound batch count.
            OutMdc(grid, consumpID, true);
        }

        /// <summary>
        /// 中药出库：保存明细并减少库存
        /// </summary>
        public void OutChsStorage(DataGridView grid, string consumpID)
        {
            OutChs(grid, consumpID, false);
        }

        /// <summary>
        /// 中药按入库批次出库：保存明细并减少库存及批次数量
        /// </summary>
        public void OutBatchChsStorage(DataGridView grid, string consumpID)
        {
            // Same as OutChsStorage but also lowers the matching Chinese inbound batch count.
            OutChs(grid, consumpID, true);
        }

        /// <summary>
        /// 西药出库
        /// </summary>
        private void OutMdc(DataGridView grid, string consumpID, bool isBatch)
        {
            // Each grid row gives one detail record and one or two stock decrements. The grid must
            // have every column named below, or the Cells lookup throws.
            foreach (DataGridViewRow row in grid.Rows)
            {
                // One flat name and value array feeds all three statements. SellCount is converted
                // to int, and an empty (null) cell converts to 0.
                object[] values = { "@ID", consumpID, "@BarCode", row.Cells["BarCode"].Value, "@Name", row.Cells["Name"].Value,
                    "@Standards", row.Cells["Standards"].Value, "@Unit", row.Cells["Unit"].Value, "@BatchNumber", row.Cells["BatchNumber"].Value,
                    "@InPrice", row.Cells["InPrice"].Value, "@OutPrice", row.Cells["OutPrice"].Value, "@SellCount", Convert.ToInt32(row.Cells["SellCount"].Value),
                    "@Sum", row.Cells["SUM"].Value, "@Cost", row.Cells["Cost"].Value, "@InStorageDate", row.Cells["InStorageDate"].Value };
                SqliteHelper.ExecuteNonQuery("INSERT INTO OutStorageDetail (ConsumptionID, BarCode, Name, Standards, Unit, BatchNumber, InPrice, OutPrice, SellCount, Sum, Cost, InStorageDate) VALUES (@ID, @BarCode, @Name, @Standards, @Unit, @BatchNumber, @InPrice, @OutPrice, @SellCount, @Sum, @Cost, @InStorageDate)", values);
                // Room stock drops by the sold count for this barcode, for example Count 50 and
                // SellCount 3 give 47.
                SqliteHelper.ExecuteNonQuery("UPDATE MdcRoom SET Count = Count - @SellCount WHERE BarCode = @BarCode", values);
                if (isBatch)
                {
                    // The batch is found by barcode and by the InStorageDate cell value passed
                    // unchanged, so the value must equal the stored batch date; otherwise zero
                    // rows change.
                    SqliteHelper.ExecuteNonQuery("UPDATE MdcInStorage SET Count = Count - @SellCount WHERE BarCode = @BarCode AND InStorageDate = @InStorageDate", values);
                }
            }
        }

        /// <summary>
        /// 中药出库
        /// </summary>
        private void OutChs(DataGridView grid, string consumpID, bool isBatch)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                // The Chinese detail keeps ProductionArea where the Western detail keeps
                // BatchNumber, and it is keyed by ChsMdcID instead of BarCode.
                object[] values = { "@ID", consumpID, "@ChsMdcID", row.Cells["ChsMdcID"].Value, "@Name", row.Cells["Name"].Value,
                    "@Standards", row.Cells["Standards"].Value, "@Unit", row.Cells["Unit"].Value, "@ProductionArea", row.Cells["ProductionArea"].Value,
                    "@InPrice", row.Cells["InPrice"].Value, "@OutPrice", row.Cells["OutPrice"].Value, "@SellCount", Convert.ToInt32(row.Cells["SellCount"].Value),
                    "@Sum", row.Cells["SUM"].Value, "@Cost", row.Cells["Cost"].Value, "@InStorageDate", row.Cells["InStorageDate"].Value };
                SqliteHelper.ExecuteNonQuery("INSERT INTO OutChsStorageDetail (ConsumptionID, ChsMdcID, Name, Standards, Unit, ProductionArea, InPrice, OutPrice, SellCount, Sum, Cost, InStorageDate) VALUES (@ID, @ChsMdcID, @Name, @Standards, @Unit, @ProductionArea, @InPrice, @OutPrice, @SellCount, @Sum, @Cost, @InStorageDate)", values);
                // Chinese room stock is keyed by ID and lowered by the same count as the detail
                // row.
                SqliteHelper.ExecuteNonQuery("UPDATE MdcChsRoom SET Count = Count - @SellCount WHERE ID = @ChsMdcID", values);
                if (isBatch)
                {
                    // The batch row must match both the medicine ID and the stored inbound date
                    // text.
                    SqliteHelper.ExecuteNonQuery("UPDATE MdcChsInStorage SET Count = Count - @SellCount WHERE ID = @ChsMdcID AND InStorageDate = @InStorageDate", values);
                }
            }
        }

        /// <summary>
        /// 搜索出库单明细（出库日期在起止日期之间）
        /// </summary>
        /// <param name="isMdc">true为西药</param>
        /// <param name="beginDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        public DataTable FindOutStorage(bool isMdc, DateTime beginDate, DateTime endDate)
        {
            // The table name comes only from this fixed pair and is then joined into the SQL text;
            // the user-supplied dates stay bound parameters.
            string detail = isMdc ? "OutStorageDetail" : "OutChsStorageDetail";
            // Dates are bound as yyyy-MM-dd text, the same form InsertConsumption stores, and
            // BETWEEN includes both ends. Rows are sorted by voucher number, then by detail
            // insertion order.
            return SqliteHelper.ExecuteDataTable("SELECT c.ID, c.PayDate, c.Worker, d.Name, d.Standards, d.Unit, d.OutPrice, d.SellCount, d.Sum FROM Consumption c INNER JOIN " + detail + " d ON d.ConsumptionID = c.ID WHERE c.PayDate BETWEEN @BeginDate AND @EndDate ORDER BY c.ID, d.rowid",
                "@BeginDate", beginDate.ToString("yyyy-MM-dd"), "@EndDate", endDate.ToString("yyyy-MM-dd"));
        }
    }
}
