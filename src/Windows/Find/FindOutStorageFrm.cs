/*
 * Searches western or Chinese drug outbound records between two dates and shows the detail rows in
 * a read-only grid. The constructor fixes the drug kind, the decimal places and whether prices are
 * visible. Each search click then queries the facade with both dates and raises Completed with
 * 100.
 */
using System;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.Find
{
    /// <summary>
    /// 出库单搜索窗体
    /// </summary>
    public partial class FindOutStorageFrm : Form
    {
        /// <summary>
        /// 搜索进度委托
        /// </summary>
        /// <param name="present">进度</param>
        public delegate void CompleteHandler(int present);
        /// <summary>
        /// 搜索进度事件
        /// </summary>
        public event CompleteHandler Completed;

        /// <summary>
        /// 出库Service
        /// </summary>
        private OutStorageFCD outStorageFCD = new OutStorageFCD();

        /// <summary>
        /// true为西药，false为中药
        /// </summary>
        private bool isMdc;

        /// <summary>
        /// 出库单搜索窗体
        /// </summary>
        /// <param name="isMdc">true搜索西药出库单，false搜索中药出库单</param>
        /// <param name="mdcRoomPermission">药品权限（能否查看出库价）</param>
        public FindOutStorageFrm(bool isMdc, MdcRoomPermission mdcRoomPermission)
        {
            InitializeComponent();
            this.isMdc = isMdc;
            Text = isMdc ? "西药出库单搜索" : "中药出库单搜索";
            // Western prices and amounts show two decimals and Chinese ones show four, the same
            // precision the outbound report formats use.
            colOutPrice.DecimalLength = colSum.DecimalLength = isMdc ? 2 : 4;
            // The price and amount columns are hidden together when the permission does not allow
            // viewing out prices.
            colOutPrice.Visible = colSum.Visible = mdcRoomPermission.ViewOutPrice;
            dtpBeginDate.Value = dtpEndDate.Value = DateTime.Today;
        }

        /// <summary>
        /// 查询起止日期内的出库单明细
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // .Date drops the time part, so both bounds are passed as midnight of the picked
                // days.
                dgvOutStorage.DataSource = outStorageFCD.FindOutStorage(isMdc, dtpBeginDate.Value.Date, dtpEndDate.Value.Date);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This runs after a success and also after a shown error, so listeners get 100 either
            // way.
            if (Completed != null)
            {
                Completed(100);
            }
        }
    }
}
