/*
 * Exposes feature switches stored in the SysDisposition table; each property read queries the
 * database again, with no caching.
 */
namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 系统设置Service
    /// </summary>
    public static class SysDispositionFCD
    {
        /// <summary>
        /// 是否启用西药
        /// </summary>
        public static bool Medicine
        {
            get { return IsOn("Medicine"); }
        }

        /// <summary>
        /// 是否启用中药
        /// </summary>
        public static bool MedicineChinese
        {
            get { return IsOn("MedicineChinese"); }
        }

        /// <summary>
        /// 设置值是否为1
        /// </summary>
        private static bool IsOn(string name)
        {
            object value = SqliteHelper.ExecuteScalar("SELECT Value FROM SysDisposition WHERE Name = @Name", "@Name", name);
            // A missing row (null) or a NULL value (DBNull, whose text is "") both read as off;
            // only the exact text "1" counts as on, so "true" is off.
            return value != null && value.ToString() == "1";
        }
    }
}
