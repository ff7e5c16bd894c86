/*
 * Maintains one category of code-and-name base records, picked by the category string and the
 * western/Chinese flag, through a grid and two text boxes. The constructor stores both keys and
 * binds the grid through the facade. Each add, update or delete sends those same two keys plus a
 * code to the facade, then rebinds the whole grid from a fresh query. Selecting a row copies its
 * code and name into the boxes, ready for editing.
 */
using System;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;

namespace CalmeVik.BRIMETEC.Windows.BaseCommon
{
    /// <summary>
    /// 基础信息维护窗体（出库类型、往来单位等）
    /// </summary>
    public partial class BaseInfoFrm : Form
    {
        /// <summary>
        /// 基础信息Service
        /// </summary>
        private BaseInfoFCD baseInfoFCD = new BaseInfoFCD();

        /// <summary>
        /// true为西药，false为中药
        /// </summary>
        private bool isMdc;

        /// <summary>
        /// 信息类别
        /// </summary>
        private string baseType;

        /// <summary>
        /// 基础信息维护窗体
        /// </summary>
        /// <param name="isMdc">true为西药，false为中药</param>
        /// <param name="baseType">信息类别，同时作为窗体标题</param>
        public BaseInfoFrm(bool isMdc, string baseType)
        {
            InitializeComponent();
            // isMdc and baseType must be set before LoadBaseInfo, which reads both;
            // InitializeComponent must already have run so that the grid exists to bind.
            this.isMdc = isMdc;
            this.baseType = baseType;
            Text = baseType;
            LoadBaseInfo();
        }

        /// <summary>
        /// 加载基础信息
        /// </summary>
        private void LoadBaseInfo()
        {
            // Replaces the grid's data source with a fresh result for the current category and
            // drug kind; callers use it to refresh after each change instead of editing rows in
            // place.
            dgvBaseInfo.DataSource = baseInfoFCD.GetBaseInfo(baseType, isMdc);
        }

        /// <summary>
        /// 检查编码和名称是否录入
        /// </summary>
        private bool CheckInput()
        {
            // Clears earlier marks so that only the current problem shows. The checks stop at the
            // first empty field, so with both boxes blank only the code box is marked.
            // Whitespace-only text counts as empty.
            error.Clear();
            if (txtCode.Text.Trim() == "")
            {
                error.SetError(txtCode, "编码不能为空！");
                return false;
            }
            if (txtName.Text.Trim() == "")
            {
                error.SetError(txtName, "名称不能为空！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 选择行时显示编码和名称
        /// </summary>
        private void dgvBaseInfo_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, for example an empty category; the
            // boxes then keep their old text.
            if (dgvBaseInfo.CurrentRow != null)
            {
                txtCode.Text = dgvBaseInfo.CurrentRow.Cells["Code"].Value.ToString();
                txtName.Text = dgvBaseInfo.CurrentRow.Cells["Name"].Value.ToString();
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckInput())
                {
                    return;
                }
                // A false result is taken to mean the code already exists. Trimmed values are
                // stored, so " A1 " is saved as "A1".
                if (!baseInfoFCD.Insert(baseType, isMdc, txtCode.Text.Trim(), txtName.Text.Trim()))
                {
                    MessageBox.Show("该编码已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                LoadBaseInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 修改选中行的名称
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // The code that identifies the record comes from the selected row, not from the
                // code box, so editing the code box changes nothing here and only the name is
                // rewritten. CheckInput still requires both boxes to be non-empty.
                if (dgvBaseInfo.CurrentRow == null || !CheckInput())
                {
                    return;
                }
                baseInfoFCD.Update(baseType, isMdc, dgvBaseInfo.CurrentRow.Cells["Code"].Value.ToString(), txtName.Text.Trim());
                LoadBaseInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 删除选中行
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvBaseInfo.CurrentRow == null)
                {
                    return;
                }
                // Answering No cancels. The selected row's code, not the code box, picks the
                // record to delete.
                if (MessageBox.Show("是否删除该项？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                baseInfoFCD.Delete(baseType, isMdc, dgvBaseInfo.CurrentRow.Cells["Code"].Value.ToString());
                LoadBaseInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
