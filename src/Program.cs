/*
 * Loads the user name and role ID from app settings into UserLogin, then chooses the OutStorageFrm
 * constructor from the argument count and runs it.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.OutStorage
{
    /// <summary>
    /// 程序入口
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 启动出库窗体。无参数为正常出库；
        /// mdc|chs 条形码或中药ID 出库类型 [入库时间yyyy-MM-dd] 为指定药品出库
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            UserLogin.UserName = ConfigurationManager.AppSettings["UserName"];
            // A missing or non-numeric RoleID setting makes int.Parse throw before any window
            // opens.
            UserLogin.RoleID = int.Parse(ConfigurationManager.AppSettings["RoleID"]);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            OutStorageFrm frm;
            if (args.Length == 0)
            {
                frm = new OutStorageFrm();
            }
            else if (args.Length == 3)
            {
                // Only the exact text "mdc" selects Western medicine; any other first argument
                // means Chinese.
                frm = new OutStorageFrm(args[0] == "mdc", args[1], args[2], new MdcRoomPermission(true));
            }
            else
            {
                // Any count other than 0 or 3 lands here. The fourth item must be exactly
                // yyyy-MM-dd or ParseExact throws, and with one or two arguments args[3] does not
                // exist.
                DateTime inStorageDate = DateTime.ParseExact(args[3], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                // In this overload the inbound date comes before the out type, the reverse of
                // where the out type sits on the command line.
                frm = new OutStorageFrm(args[0] == "mdc", args[1], inStorageDate, args[2], new MdcRoomPermission(true));
            }
            Application.Run(frm);
        }
    }
}
