/*
 * Reads and edits the BaseInfo table, a code and name list split by a category string and a
 * Western or Chinese medicine flag. Every statement filters on all three key parts (BaseType,
 * IsMdc and Code), so the same code may exist under another category or flag. Insert looks for an
 * existing code first and refuses a duplicate, while Update and Delete act on whatever rows match
 * and change nothing when none do. Each call opens its own connection through SqliteHelper.
 */
using System.Data;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 基础信息Service（出库类型、往来单位等）
    /// </summary>
    public class BaseInfoFCD
    {
        /// <summary>
        /// 获取基础信息（按编码排序）
        /// </summary>
        /// <param name="baseType">信息类别</param>
        /// <param name="isMdc">true为西药</param>
        /// <returns>Code、Name两列</returns>
        public DataTable GetBaseInfo(string baseType, bool isMdc)
        {
            // Column order matters: ToBinds reads column 0 as the code and column 1 as the name.
            return SqliteHelper.ExecuteDataTable("SELECT Code, Name FROM BaseInfo WHERE BaseType = @BaseType AND IsMdc = @IsMdc ORDER BY Code",
                "@BaseType", baseType, "@IsMdc", isMdc);
        }

        /// <summary>
        /// 添加基础信息
        /// </summary>
        /// <returns>编码已存在时返回false，不添加</returns>
        public bool Insert(string baseType, bool isMdc, string code, string name)
        {
            object count = SqliteHelper.ExecuteScalar("SELECT COUNT(*) FROM BaseInfo WHERE BaseType = @BaseType AND IsMdc = @IsMdc AND Code = @Code",
                "@BaseType", baseType, "@IsMdc", isMdc, "@Code", code);
            // COUNT(*) comes back as a boxed integer; Convert turns it into an int for the
            // comparison.
            if (System.Convert.ToInt32(count) > 0)
            {
                return false;
            }
            SqliteHelper.ExecuteNonQuery("INSERT INTO BaseInfo (BaseType, IsMdc, Code, Name) VALUES (@BaseType, @IsMdc, @Code, @Name)",
                "@BaseType", baseType, "@IsMdc", isMdc, "@Code", code, "@Name", name);
            return true;
        }

        /// <summary>
        /// 修改基础信息名称
        /// </summary>
        public void Update(string baseType, bool isMdc, string code, string name)
        {
            // Only the name changes; the code is part of the key and cannot be edited here.
            SqliteHelper.ExecuteNonQuery("UPDATE BaseInfo SET Name = @Name WHERE BaseType = @BaseType AND IsMdc = @IsMdc AND Code = @Code",
                "@BaseType", baseType, "@IsMdc", isMdc, "@Code", code, "@Name", name);
        }

        /// <summary>
        /// 删除基础信息
        /// </summary>
        public void Delete(string baseType, bool isMdc, string code)
        {
            // Deleting a code that does not exist simply affects zero rows.
            SqliteHelper.ExecuteNonQuery("DELETE FROM BaseInfo WHERE BaseType = @BaseType AND IsMdc = @IsMdc AND Code = @Code",
                "@BaseType", baseType, "@IsMdc", isMdc, "@Code", code);
        }
    }
}
