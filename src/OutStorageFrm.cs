using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.CSharp.Ctrl;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.BaseCommon;
using CalmeVik.BRIMETEC.Windows.Find;
using CalmeVik.BRIMETEC.Windows.Report;
using CalmeVik.BRIMETEC.Ctrl;

namespace CalmeVik.BRIMETEC.Windows.OutStorage
{
    /// <summary>
    /// 出库窗体类
    /// </summary>
    public partial class OutStorageFrm : Form
    {
        /// <summary>
        /// 出库窗体进度委托
        /// </summary>
        /// <param name="present">进度</param>
        public delegate void CompleteHandler(int present);
        /// <summary>
        /// 出库窗体进度事件
        /// </summary>
        public event CompleteHandler Completed;

        /// <summary>
        /// 西药出库Service
        /// </summary>
        private OutStorageFCD outStorageFCD = new OutStorageFCD();
        /// <summary>
        /// 西药销售Service
        /// </summary>
        private SellMedicineFCD sellMedicineFCD = new SellMedicineFCD();
        /// <summary>
        /// 西药出库权限
        /// </summary>
        private OutStoragePermission outStoragePermission = new OutStoragePermission();
        /// <summary>
        /// 中药出库权限
        /// </summary>
        private OutStoragePermission outChsStoragePermission = new OutStoragePermission();
        /// <summary>
        /// 当前选择的权限
        /// </summary>
        private OutStoragePermission selectOutStoragePermission = new OutStoragePermission();
        /// <summary>
        /// 药品权限
        /// </summary>
        private MdcRoomPermission mdcRoomPerm = new MdcRoomPermission(true);

        /// <summary>
        /// 用户Service
        /// </summary>
        private UserFCD userFCD = new UserFCD();

        /// <summary>
        /// 回车后返回的焦点控件
        /// </summary>
        private Control ctrlFoucs;

        /// <summary>
        /// 库存数量不足提示
        /// </summary>
        private const string UNNEED = "库存数量不足！";

        /// <summary>
        /// 出库窗体（正常）
        /// </summary>
        public OutStorageFrm()
        {
            // InitializeComponent has to run first because every control used below is created
            // there. Init then builds the grid columns before GetRolePermission runs, because
            // CheckRolePermission looks up the OutPrice column by name; on a grid with no columns
            // that lookup returns null and setting Visible on it would throw.
            InitializeComponent();
            // Alternate rows in both grids get the shared info colour with green text. The
            // date-free constructor applies the same four settings at its end.
            dgvSellChsList.AlternatingRowsDefaultCellStyle.BackColor = BRIMETECColor.Info;
            dgvSellChsList.AlternatingRowsDefaultCellStyle.ForeColor = Color.Green;
            dgvSellList.AlternatingRowsDefaultCellStyle.BackColor = BRIMETECColor.Info;
            dgvSellList.AlternatingRowsDefaultCellStyle.ForeColor = Color.Green;
            Init();
            GetRolePermission();
            // The tab handler is called directly with null arguments so that the starting tab gets
            // the same setup as a tab switch: its permission set, its button states, its staged
            // rows reloaded, its counterpart list and a fresh consumption number. This constructor
            // deletes no staged rows, so items left over from an order that was never sent out
            // show up again here.
            tabSellMdc_SelectedIndexChanged(null, null);
            // ctrlFoucs starts on the barcode box. Enter in the western count or out-price box
            // sends focus back to it, and a later pick through the pinyin search box points it
            // there instead.
            ctrlFoucs = txtBarCode;
            // ReportTemplate.Completed is a static event, so it holds a reference to this form
            // until Dispose in the designer part removes the handler again.
            ReportTemplate.Completed += new ReportTemplate.CompleteHandler(Completing);
        }

        /// <summary>
        /// 出库窗体（西药挂号）
        /// </summary>
        /// <param name="isMdc">判断是西药还是中药，true为西药出库</param>
        /// <param name="barCode">西药条形码或中药条形码</param>
        /// <param name="outType">出库类型</param>
        /// <param name="mdcRoomPermission">西药权限</param>
        public OutStorageFrm(bool isMdc, string barCode, string outType, MdcRoomPermission mdcRoomPermission)
        {
            // mdcRoomPerm is replaced before any code reads it. CheckRolePermission later uses its
            // ViewOutPrice flag to show or hide the out-price boxes and the OutPrice grid columns.
            mdcRoomPerm = mdcRoomPermission;
            // The staged rows of the chosen kind are deleted before the form is built. The tab
            // handler called below reloads the grid from the staging store, and after this delete
            // that store holds only the item that Init is about to add. outStorageFCD already
            // exists here because field initialisers run before the constructor body.
            if (isMdc)
            {
                outStorageFCD.Delete();
            }
            else
            {
                outStorageFCD.DeleteChs();
            }
            InitializeComponent();
            // Init runs the plain Init first. It then removes the tab of the other kind, selects
            // the given out type and looks up the given item, and that lookup stages the item with
            // a count of 1.
            Init(isMdc, barCode, outType);
            GetRolePermission();
            // The handler clears the grid and refills it from the staging store. Since that store
            // now holds only the item added by Init, the grid ends up with exactly that one row,
            // and the handler also draws the consumption number.
            tabSellMdc_SelectedIndexChanged(null, null);
            ctrlFoucs = txtBarCode;
            ReportTemplate.Completed += new ReportTemplate.CompleteHandler(Completing);
            dgvSellChsList.AlternatingRowsDefaultCellStyle.BackColor = BRIMETECColor.Info;
            dgvSellChsList.AlternatingRowsDefaultCellStyle.ForeColor = Color.Green;
            dgvSellList.AlternatingRowsDefaultCellStyle.BackColor = BRIMETECColor.Info;
            dgvSellList.AlternatingRowsDefaultCellStyle.ForeColor = Color.Green;
        }

        /// <summary>
        /// 出库窗体（西药入库挂号）
        /// </summary>
        /// <param name="isMdc">判断是西药还是中药，true为西药出库</param>
        /// <param name="barCode">西药条形码或中药条形码</param>
        /// <param name="inStorageDate">入库时间</param>
        /// <param name="outType">出库类型</param>
        /// <param name="mdcRoomPermission">西药权限</param>
        public OutStorageFrm(bool isMdc, string barCode, DateTime inStorageDate, string outType, MdcRoomPermission mdcRoomPermission)
        {
            // mdcRoomPerm is set before any other step, as in the other item constructor, because
            // the permission checks below read it.
            mdcRoomPerm = mdcRoomPermission;
            if (isMdc)
            {
                outStorageFCD.Delete();
            }
            else
            {
                outStorageFCD.DeleteChs();
            }
            // InitializeComponent comes after the staging delete and before Init, because Init
            // sets properties on controls that only exist once it has run.
            InitializeComponent();
            // This Init overload makes the inbound-date pickers visible and hides the scan and
            // search inputs, so only the item of that inbound batch can be put on this order. The
            // visible date labels later send the out button to the batch methods.
            Init(isMdc, barCode, inStorageDate, outType);
            GetRolePermission();
            // This block repeats the permission steps of the tab handler but does not call
            // LoadOutMdcStorage or LoadOutMdcChsStorage. The grid therefore keeps the single row
            // that Init found by barcode and inbound date instead of being reloaded from the
            // staging store.
            if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
            {
                // The grid is empty only when Init's lookup failed, for example when the item was
                // not found, was stopped or had no price. AddRow would otherwise have enabled the
                // cancel button already.
                if (dgvSellList.RowCount < 1)
                {
                    btnCancel.Enabled = false;
                }
                // selectOutStoragePermission has to be assigned before CheckRolePermission, which
                // reads its OutStorage, Find and ViewInPrice flags.
                selectOutStoragePermission = outStoragePermission;
                CheckRolePermission();
                CheckPermission();
            }
            else
            {
                if (dgvSellChsList.RowCount < 1)
                {
                    btnCancel.Enabled = false;
                }
                selectOutStoragePermission = outChsStoragePermission;
                CheckRolePermission();
                CheckChsPermission();
            }
            // Init already filled the counterpart list, but it did so while both tabs were still
            // present. The list is filled again now that only the remaining tab can be selected,
            // and the next line draws that tab's consumption number.
            SetConnectShop();
            cboOutStorageType_SelectedIndexChanged(null, null);
            ctrlFoucs = txtBarCode;
            ReportTemplate.Completed += new ReportTemplate.CompleteHandler(Completing);
        }

        /// <summary>
        /// 设置出库类型
        /// </summary>
        private void SetOutStorageType()
        {
            // Items.Clear also drops the current selection, so after the type editor closes the
            // user has to pick a type again before the out or report button will run. The display
            // and value members name the Name and Code of the returned items, which other handlers
            // read back as Bind.
            cboOutStorageType.Items.Clear();
            cboOutStorageType.DisplayMember = "Name";
            cboOutStorageType.ValueMember = "Code";
            cboOutStorageType.Items.AddRange(outStorageFCD.GetOutStorage());
        }

        /// <summary>
        /// 加载出库信息
        /// </summary>
        private void LoadOutMdcStorage()
        {
            // This method rebuilds the western grid from the staged rows, one staged row at a
            // time, using current drug data together with the staged count and price.
            dgvSellList.Rows.Clear();
            DataTable resultTable = outStorageFCD.GetOutMdcStorage();
            foreach (DataRow curRow in resultTable.Rows)
            {
                string barCode = curRow["BarCode"].ToString();
                // The staged count and price go into the entry boxes first because AddRow copies
                // nebSellCount.Text into the new row's SellCount. For example, a staged row with
                // SellCount 5 and OutPrice 12.5 comes back as a row showing 5 and 12.5, not 1 and
                // the list price.
                nebSellCount.Text = curRow["SellCount"].ToString();
                txtOutPrice.Text = curRow["OutPrice"].ToString();
                // If the barcode no longer returns any drug data, that staged row is skipped
                // without a message. This differs from the scan path, which warns the user.
                DataTable tblMdcRoom = sellMedicineFCD.GetSell(barCode);
                if (tblMdcRoom.Rows.Count >= 1)
                {
                    // The table's list price is overwritten with the staged price before AddRow
                    // copies it into the grid.
                    tblMdcRoom.Rows[0]["OutPrice"] = txtOutPrice.Text;
                    // LoadSell is used here instead of CanSell. It skips the stopped-item check
                    // and the price check, and it does not insert a second staged row for an item
                    // that is already staged.
                    LoadSell(tblMdcRoom, barCode);
                    // ReCompute runs after each restored row. It renumbers every row and refreshes
                    // both totals, so the totals are correct after the last row.
                    ReCompute();
                }
            }
        }

        /// <summary>
        /// 加载出库中药信息
        /// </summary>
        private void LoadOutMdcChsStorage()
        {
            // This is the same rebuild for the Chinese grid, keyed by ChsMdcID. The staged count
            // and price pass through txtSellCount and txtChsOutPrice, because AddChsRow copies
            // txtSellCount.Text into the new row.
            dgvSellChsList.Rows.Clear();
            DataTable resultTable = outStorageFCD.GetOutMdcChsStorage();
            foreach (DataRow curRow in resultTable.Rows)
            {
                string id = curRow["ChsMdcID"].ToString();
                txtSellCount.Text = curRow["SellCount"].ToString();
                txtChsOutPrice.Text = curRow["OutPrice"].ToString();
                DataTable tblMdcRoom = sellMedicineFCD.GetSellMdcChsRoom(id);
                if (tblMdcRoom.Rows.Count >= 1)
                {
                    // The staged out price replaces the list price before LoadSellChs copies the
                    // row into the grid.
                    tblMdcRoom.Rows[0]["OutPrice"] = txtChsOutPrice.Text;
                    LoadSellChs(tblMdcRoom, id);
                    ReChsCompute();
                }
            }
        }
        //---------------------以下西药--------------------

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Tab pages are removed when the system settings turn off western medicine or Chinese
            // medicine. After that the grid columns are built, and then the out-type list and the
            // counterpart list are filled.
            if (!SysDispositionFCD.Medicine)
            {
                tabSellMdc.TabPages.Remove(tabMdcPage);
            }
            if (!SysDispositionFCD.MedicineChinese)
            {
                tabSellMdc.TabPages.Remove(tabMdcChsPage);
            }
            // The columns must exist before anything looks up cells or columns by name, which
            // SelectionChanged, ComputeRow and CheckRolePermission all do.
            InitGrid();
            InitChsGrid();
            SetOutStorageType();
            // SetConnectShop reads SelectedTab.Name, so it picks its list according to whichever
            // tab is selected once the pages have been removed.
            SetConnectShop();
        }

        /// <summary>
        /// 初始化(加载指定药品及出库类型)
        /// </summary>
        private void Init(bool isMdc, string barCode, string outType)
        {
            // This overload starts with the full plain Init and then removes the tab that does not
            // match isMdc, so later handlers only ever see the matching page.
            Init();
            if (isMdc)
            {
                tabSellMdc.TabPages.Remove(tabMdcChsPage);
            }
            else
            {
                tabSellMdc.TabPages.Remove(tabMdcPage);
            }
            // For this DropDownList combo, setting Text selects the item whose shown name matches
            // outType, and the type handler then uses that item's Code to draw the consumption
            // number.
            cboOutStorageType.Text = outType;
            if (isMdc)
            {
                // The bool result is not checked here. On a failed lookup a message has already
                // been shown, the grid stays empty and ReCompute then sets the totals for an empty
                // grid.
                FindBarCode(barCode);
                ReCompute();
            }
            else
            {
                FindChsMdcID(barCode);
                ReChsCompute();
            }

        }

        /// <summary>
        /// 初始化(按入库时间加载指定药品及出库类型)
        /// </summary>
        private void Init(bool isMdc, string barCode, DateTime inStorageDate, string outType)
        {
            // The date pickers are shown before Init runs. Their labels' Visible flags are what
            // btnOutStorage_Click checks when it chooses between batch output and plain output.
            lblInStorageDate.Visible = true;
            dtpInStorage.Visible = true;
            lblInChsStorageDate.Visible = true;
            dtpInChsStorage.Visible = true;
            dtpInStorage.Value = inStorageDate;
            dtpInChsStorage.Value = inStorageDate;
            Init();
            if (isMdc)
            {
                tabSellMdc.TabPages.Remove(tabMdcChsPage);
            }
            else
            {
                tabSellMdc.TabPages.Remove(tabMdcPage);
            }
            cboOutStorageType.Text = outType;
            if (isMdc)
            {
                // The scan box, the pinyin box and their labels are hidden, so the user cannot add
                // a different item to this batch order.
                txtBarCode.Visible = false;
                cboChsCode.Visible = false;
                lblBarCode.Visible = false;
                lblMdcChsCode.Visible = false;
                // GetBatchSell looks up the drug by both barcode and inbound date. CanSell then
                // checks the result and stages it exactly as a normal scan would.
                FindBarCode(barCode, inStorageDate);
                ReCompute();
            }
            else
            {
                txtChsID.Visible = false;
                txtChsCode.Visible = false;
                lblChsID.Visible = false;
                lblChsCode.Visible = false;
                // The Chinese path looks up the item by ID and inbound date, and CanSellChs stages
                // it with a count of 1.
                FindChsMdcID(barCode, inStorageDate);
                ReChsCompute();
            }
        }

        /// <summary>
        /// 检查角色权限
        /// </summary>
        private void CheckPermission()
        {
            // The query runs for every role. Role 0 always keeps the out-type and counterpart
            // maintenance buttons enabled. Any other role with no rows under the X11 sub code gets
            // both buttons disabled.
            DataTable dt = userFCD.GetRolePermissionSubCode(UserLogin.RoleID, "X11");
            if (!(UserLogin.RoleID == 0) & dt.Rows.Count <= 0)
            {
                btnOutStorageType.Enabled = false;
                btnConnectShop.Enabled = false;
                return;
            }
            btnOutStorageType.Enabled = true;
            btnConnectShop.Enabled = true;
        }

        /// <summary>
        /// 检查角色中药权限
        /// </summary>
        private void CheckChsPermission()
        {
            // This is the Chinese counterpart of the check above and uses the Z11 sub code, so the
            // same two buttons follow the permissions of whichever tab is current.
            DataTable dt = userFCD.GetRolePermissionSubCode(UserLogin.RoleID, "Z11");
            if (!(UserLogin.RoleID == 0) & dt.Rows.Count <= 0)
            {
                btnOutStorageType.Enabled = false;
                btnConnectShop.Enabled = false;
                return;
            }
            btnOutStorageType.Enabled = true;
            btnConnectShop.Enabled = true;
        }
        /// <summary>
        /// 获取角色权限
        /// </summary>
        private void GetRolePermission()
        {
            // Role 0 skips the permission query entirely. All three permission objects are built
            // with the true argument instead of being set flag by flag from role rows.
            if (UserLogin.RoleID == 0)
            {
                outStoragePermission = new OutStoragePermission(true);
                outChsStoragePermission = new OutStoragePermission(true);
                selectOutStoragePermission = new OutStoragePermission(true);
            }
            else
            {
                // Rows under the X21 sub code set the western flags. Flags are only ever switched
                // on here, never off.
                DataTable dt = userFCD.GetRolePermissionSubCode(UserLogin.RoleID, "X21");
                foreach (DataRow curRow in dt.Rows)
                {
                    // Any row at all grants View, even a row that matches none of the three codes
                    // below. With no rows, View stays as the parameterless constructor left it,
                    // and CheckRolePermission removes the tab when View is false.
                    outStoragePermission.View = true;
                    string permissionCode = curRow["Code"].ToString();
                    // Substring(1, 4) drops the first character and keeps the next four. A code
                    // such as "X2101" would become "2101". A code shorter than five characters
                    // makes Substring throw, and nothing in this method catches that.
                    permissionCode = permissionCode.Substring(1, 4);
                    // The trimmed code is compared with the text form of each PermissionConst
                    // value. The three tests are independent ifs, so each row is checked against
                    // all of them.
                    if (PermissionConst.OutStorage_Out.ToString().Equals(permissionCode))
                    {
                        outStoragePermission.OutStorage = true;
                    }
                    if (PermissionConst.OutStorage_Find.ToString().Equals(permissionCode))
                    {
                        outStoragePermission.Find = true;
                    }
                    if (PermissionConst.OutStorage_InPrice.ToString().Equals(permissionCode))
                    {
                        outStoragePermission.ViewInPrice = true;
                    }
                }
                // The Z21 rows fill the Chinese permission set in the same way. The western set is
                // not touched here.
                dt = userFCD.GetRolePermissionSubCode(UserLogin.RoleID, "Z21");
                foreach (DataRow curRow in dt.Rows)
                {
                    outChsStoragePermission.View = true;
                    string permissionCode = curRow["Code"].ToString();
                    permissionCode = permissionCode.Substring(1, 4);
                    if (PermissionConst.OutStorage_Out.ToString().Equals(permissionCode))
                    {
                        outChsStoragePermission.OutStorage = true;
                    }
                    if (PermissionConst.OutStorage_Find.ToString().Equals(permissionCode))
                    {
                        outChsStoragePermission.Find = true;
                    }
                    if (PermissionConst.OutStorage_InPrice.ToString().Equals(permissionCode))
                    {
                        outChsStoragePermission.ViewInPrice = true;
                    }
                }
            }
            // At this point selectOutStoragePermission is still the parameterless object for any
            // role other than 0. The out and find buttons take its flags until a tab handler
            // assigns the current tab's set.
            CheckRolePermission();
        }

        /// <summary>
        /// 检查权限
        /// </summary>
        private void CheckRolePermission()
        {
            // A tab whose set lacks View is removed. The tab handler and the date constructor call
            // this method again later, so a page that is already gone is simply looked for again.
            if (!outStoragePermission.View)
            {
                tabSellMdc.TabPages.Remove(tabMdcPage);
            }
            if (!outChsStoragePermission.View)
            {
                tabSellMdc.TabPages.Remove(tabMdcChsPage);
            }
            // The out and find buttons follow the set of the current tab, so switching tabs can
            // enable or disable them.
            btnOutStorage.Enabled = selectOutStoragePermission.OutStorage;
            btnFind.Enabled = selectOutStoragePermission.Find;
            // Purchase-price boxes follow the role's ViewInPrice flag. Out-price boxes follow
            // mdcRoomPerm instead, which is the default object or the one passed to an item
            // constructor.
            txtPrice.Visible = lblInPrice.Visible = selectOutStoragePermission.ViewInPrice;
            lblOutPrice.Visible = txtOutPrice.Visible = mdcRoomPerm.ViewOutPrice;
            txtChsInPrice.Visible = lblChsInPrice.Visible = selectOutStoragePermission.ViewInPrice;
            txtChsOutPrice.Visible = lblChsOutPrice.Visible = mdcRoomPerm.ViewOutPrice;
            // 设置出库价列表是否为查看权限
            dgvSellList.Columns["OutPrice"].Visible = mdcRoomPerm.ViewOutPrice;
            dgvSellChsList.Columns["OutPrice"].Visible = mdcRoomPerm.ViewOutPrice;
        }

        /// <summary>
        /// 进度跳转
        /// </summary>
        /// <param name="peresent">进度</param>
        private void Completing(int peresent)
        {
            // Completed is null when nothing has subscribed, so the check avoids invoking a null
            // delegate. The progress value is passed on unchanged. The error paths of the out and
            // report buttons call this with 100.
            if (Completed != null)
            {
                Completed(peresent);
            }
        }

        /// <summary>
        /// 设置往来单位
        /// </summary>
        private void SetConnectShop()
        {
            // Items.Clear drops the previous selection, so after a tab switch or after the
            // counterpart editor closes no counterpart is selected. In that state
            // SaveOutContactShop links none to the order.
            cboConnectShop.Items.Clear();
            cboConnectShop.DisplayMember = "Name";
            cboConnectShop.ValueMember = "Code";
            // The western and Chinese pages use separate counterpart lists, so the list is
            // refilled whenever the tab changes.
            if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
            {
                cboConnectShop.Items.AddRange(outStorageFCD.GetMdcConnectShop());
            }
            else
            {
                cboConnectShop.Items.AddRange(outStorageFCD.GetMdcChsConnectShop());
            }
        }

        /// <summary>
        /// 初始化药品GridView
        /// </summary>
        public void InitGrid()
        {
            // The grid is filled cell by cell by raising RowCount, not by data binding. Every
            // handler looks cells up by the Name values set here, so renaming a column means
            // renaming all the lookups as well.
            dgvSellList.Columns.Clear();
            DataGridViewTextBoxColumn id = new DataGridViewTextBoxColumn();
            id.HeaderText = "序号";
            id.DataPropertyName = "ID";
            id.Name = "ID";
            id.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(id);
            DataGridViewTextBoxColumn barCode = new DataGridViewTextBoxColumn();
            barCode.HeaderText = "条形码";
            barCode.DataPropertyName = "BarCode";
            barCode.Name = "BarCode";
            barCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(barCode);
            DataGridViewTextBoxColumn name = new DataGridViewTextBoxColumn();
            name.HeaderText = "药品名称";
            name.DataPropertyName = "Name";
            name.Name = "Name";
            name.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(name);
            DataGridViewTextBoxColumn licenseTitle = new DataGridViewTextBoxColumn();
            licenseTitle.HeaderText = "批准文号";
            licenseTitle.DataPropertyName = "LicenseTitle";
            licenseTitle.Name = "LicenseTitle";
            licenseTitle.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(licenseTitle);
            DataGridViewTextBoxColumn productionFactory = new DataGridViewTextBoxColumn();
            productionFactory.HeaderText = "生产厂商";
            productionFactory.DataPropertyName = "ProductionFactory";
            productionFactory.Name = "ProductionFactory";
            productionFactory.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(productionFactory);
            DataGridViewTextBoxColumn standards = new DataGridViewTextBoxColumn();
            standards.HeaderText = "规格";
            standards.DataPropertyName = "Standards";
            standards.Name = "Standards";
            standards.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(standards);
            DataGridViewTextBoxColumn unit = new DataGridViewTextBoxColumn();
            unit.HeaderText = "单位";
            unit.DataPropertyName = "Unit";
            unit.Name = "Unit";
            unit.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(unit);
            DataGridViewTextBoxColumn unitCode = new DataGridViewTextBoxColumn();
            unitCode.HeaderText = "单位代码";
            unitCode.DataPropertyName = "UnitCode";
            unitCode.Name = "UnitCode";
            unitCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(unitCode);
            DataGridViewTextBoxColumn priceCode = new DataGridViewTextBoxColumn();
            priceCode.HeaderText = "价格代码";
            priceCode.DataPropertyName = "PriceCode";
            priceCode.Name = "PriceCode";
            priceCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(priceCode);
            DataGridViewTextBoxColumn batchNumber = new DataGridViewTextBoxColumn();
            batchNumber.HeaderText = "批号";
            batchNumber.DataPropertyName = "BatchNumber";
            batchNumber.Name = "BatchNumber";
            batchNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(batchNumber);
            DataGridViewTextBoxColumn drugForm = new DataGridViewTextBoxColumn();
            drugForm.HeaderText = "剂型";
            drugForm.DataPropertyName = "DrugForm";
            drugForm.Name = "DrugForm";
            drugForm.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(drugForm);
            // The numeric columns use 2 decimals for prices, amounts and cost, and 0 decimals for
            // stock and out count.
            NumEditDataGridViewColumn inPrice = new NumEditDataGridViewColumn { HeaderText = "进价", DataPropertyName = "InPrice", Name = "InPrice", DecimalLength = 2, SortMode = DataGridViewColumnSortMode.NotSortable };
            dgvSellList.Columns.Add(inPrice);
            NumEditDataGridViewColumn outPrice = new NumEditDataGridViewColumn { HeaderText = "出库单价", DataPropertyName = "OutPrice", Name = "OutPrice", SortMode = DataGridViewColumnSortMode.NotSortable, DecimalLength = 2 };
            dgvSellList.Columns.Add(outPrice);
            NumEditDataGridViewColumn count = new NumEditDataGridViewColumn { HeaderText = "当前库存", DataPropertyName = "Count", Name = "Count", DecimalLength = 0, SortMode = DataGridViewColumnSortMode.NotSortable };
            dgvSellList.Columns.Add(count);
            NumEditDataGridViewColumn sellCount = new NumEditDataGridViewColumn { HeaderText = "出库数量", DataPropertyName = "SellCount", Name = "SellCount", DecimalLength = 0, SortMode = DataGridViewColumnSortMode.NotSortable };
            dgvSellList.Columns.Add(sellCount);
            NumEditDataGridViewColumn sum = new NumEditDataGridViewColumn { HeaderText = "金额", DataPropertyName = "SUM", Name = "SUM", DecimalLength = 2, SortMode = DataGridViewColumnSortMode.NotSortable };
            dgvSellList.Columns.Add(sum);
            NumEditDataGridViewColumn cost = new NumEditDataGridViewColumn { HeaderText = "成本", DataPropertyName = "Cost", Name = "Cost", DecimalLength = 2, SortMode = DataGridViewColumnSortMode.NotSortable };
            dgvSellList.Columns.Add(cost);
            DataGridViewTextBoxColumn inStorageDate = new DataGridViewTextBoxColumn();
            inStorageDate.HeaderText = "入库时间";
            inStorageDate.DataPropertyName = "InStorageDate";
            inStorageDate.Name = "InStorageDate";
            inStorageDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(inStorageDate);
            // ColumnSort sets the display order, the widths and which columns are hidden.
            // OutStorageFrm_Load calls it again.
            ColumnSort();
        }

        /// <summary>
        /// 根据条形码查询药品
        /// </summary>
        /// <param name="barCode">药品条形码</param>
        private bool FindBarCode(string barCode)
        {
            // GetSell returns the current stock data for the barcode. CanSell decides whether the
            // item can be added, and it adds the item or raises its count.
            DataTable tblMdcRoom = sellMedicineFCD.GetSell(barCode);
            return CanSell(tblMdcRoom, barCode);
        }

        /// <summary>
        /// 根据条形码查询药品
        /// </summary>
        /// <param name="barCode">药品条形码</param>
        /// <param name="inDate">入库时间</param>
        private bool FindBarCode(string barCode, DateTime inDate)
        {
            // This overload limits the lookup to stock with the given inbound date and is used
            // only by the batch constructor.
            DataTable tblMdcRoom = sellMedicineFCD.GetBatchSell(barCode, inDate);
            return CanSell(tblMdcRoom, barCode);
        }

        /// <summary>
        /// 加载药品
        /// </summary>
        /// <param name="tblMdcRoom">药品表</param>
        /// <param name="barCode">药品条形码</param>
        /// <returns></returns>
        private bool LoadSell(DataTable tblMdcRoom, string barCode)
        {
            // This is the restore path used by LoadOutMdcStorage. An empty table shows the
            // not-found message and returns false. Otherwise the item is merged or added with no
            // price check and no staging insert.
            if (tblMdcRoom.Rows.Count > 0)
            {

                // If the barcode is already in the grid, UpdateRow adds one to that row's count
                // instead of creating a second row for the same barcode.
                if (IsExistBarCode(barCode))//判断是否存在
                {
                    UpdateRow();
                }
                else
                {
                    AddRow(tblMdcRoom.Rows[0]);
                }
            }
            else
            {
                MessageBox.Show("未找到该条形码的药品！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 能否销售
        /// </summary>
        private bool CanSell(DataTable tblMdcRoom, string barCode)
        {
            // This is the scan path. It refuses stopped items and items without a price, then
            // merges the item into an existing row or adds and stages a new one.
            if (tblMdcRoom.Rows.Count > 0)
            {
                // bool.Parse accepts only "True" or "False" text. An empty value, as ToString
                // gives for DBNull, throws FormatException, and the calling key or click handler
                // shows that in its catch.
                bool isUnSell = bool.Parse(tblMdcRoom.Rows[0]["IsUnSell"].ToString());
                if (isUnSell)
                {
                    MessageBox.Show("该药品已经停售！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                float outPrice = 0;
                // An empty OutPrice is treated as 0 and rejected as unpriced, exactly as a stored
                // price of 0 would be.
                if (tblMdcRoom.Rows[0]["OutPrice"].ToString() != "")
                {
                    outPrice = float.Parse(tblMdcRoom.Rows[0]["OutPrice"].ToString());
                }
                if (outPrice == 0)
                {
                    MessageBox.Show("未定价！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // IsExistBarCode also selects the matching row, and UpdateRow then works on
                // SelectedRows[0]. Scanning the same barcode three times therefore gives one row
                // with SellCount 3.
                if (IsExistBarCode(barCode))//判断是否存在
                {
                    UpdateRow();
                }
                else
                {
                    // The count box is set to "1" before AddRow because AddRow copies this text
                    // into the new row's SellCount.
                    nebSellCount.Text = "1";
                    //加载数据入数据库作为一个统计
                    AddRow(tblMdcRoom.Rows[0]);
                    // The count is read back from the box, so the staged row gets the same count
                    // of 1 that the grid row shows.
                    int sellCount = int.Parse(nebSellCount.Text);
                    // The stored record takes the list price and a count of 1. Later edits change it
                    // through outStorageFCD.Update.
                    outStorageFCD.Insert(barCode, outPrice, sellCount);
                }
            }
            else
            {
                MessageBox.Show("未找到该条形码的药品！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断是否存在已扫描的条形码
        /// </summary>
        /// <param name="barCode">药品条形码</param>
        /// <returns>true为存在，false为不存在</returns>
        private bool IsExistBarCode(string barCode)
        {
            // This is a linear search over every row. When a match is found it moves CurrentCell
            // to that row, and with full-row selection and no multi-select that makes the row
            // SelectedRows[0] for the caller.
            foreach (DataGridViewRow eachRow in dgvSellList.Rows)
            {
                string str = eachRow.Cells["BarCode"].Value.ToString();
                if (barCode == str)
                {
                    dgvSellList.CurrentCell = eachRow.Cells[0];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 增加一行
        /// </summary>
        /// <param name="curRow">当前行</param>
        private void AddRow(DataRow curRow)
        {
            // Raising RowCount by one appends a blank row at the old count. The ID is the new
            // RowCount, so the first row gets 1; ReCompute renumbers all rows later anyway.
            int CurIndex = dgvSellList.RowCount;
            dgvSellList.RowCount += 1;
            dgvSellList.Rows[CurIndex].Cells["ID"].Value = dgvSellList.RowCount;
            dgvSellList.Rows[CurIndex].Cells["BarCode"].Value = curRow["BarCode"];
            dgvSellList.Rows[CurIndex].Cells["Name"].Value = curRow["Name"];
            dgvSellList.Rows[CurIndex].Cells["Standards"].Value = curRow["Standards"];
            dgvSellList.Rows[CurIndex].Cells["Unit"].Value = curRow["Unit"];
            dgvSellList.Rows[CurIndex].Cells["InPrice"].Value = curRow["InPrice"];
            dgvSellList.Rows[CurIndex].Cells["OutPrice"].Value = curRow["OutPrice"];
            dgvSellList.Rows[CurIndex].Cells["Count"].Value = curRow["Count"];
            dgvSellList.Rows[CurIndex].Cells["SellCount"].Value = nebSellCount.Text;
            dgvSellList.Rows[CurIndex].Cells["LicenseTitle"].Value = curRow["LicenseTitle"];
            dgvSellList.Rows[CurIndex].Cells["ProductionFactory"].Value = curRow["ProductionFactory"];
            dgvSellList.Rows[CurIndex].Cells["UnitCode"].Value = curRow["UnitCode"];
            dgvSellList.Rows[CurIndex].Cells["DrugForm"].Value = curRow["DrugForm"];
            dgvSellList.Rows[CurIndex].Cells["InStorageDate"].Value = curRow["InStorageDate"];
            dgvSellList.Rows[CurIndex].Cells["BatchNumber"].Value = curRow["BatchNumber"];
            dgvSellList.Rows[CurIndex].Cells["PriceCode"].Value = curRow["PriceCode"];
            // Moving CurrentCell selects the new row and raises SelectionChanged, which fills the
            // detail boxes. SelectedRows[0] below therefore refers to this new row.
            dgvSellList.CurrentCell = dgvSellList.Rows[CurIndex].Cells[0];
            if (dgvSellList.SelectedRows[0].Cells["ProductionFactory"].Value != null)
            {
                txtProductionFactory.Text = dgvSellList.SelectedRows[0].Cells["ProductionFactory"].Value.ToString();
            }
            if (dgvSellList.SelectedRows[0].Cells["LicenseTitle"].Value != null)
            {
                txtLicenseTitle.Text = dgvSellList.SelectedRows[0].Cells["LicenseTitle"].Value.ToString();
            }
            // Only this row's SUM and Cost are filled here. The page totals are left to the
            // caller, which runs ReCompute.
            ComputeRow(dgvSellList.Rows[CurIndex]);
            // The cancel button becomes usable once at least one row exists. The delete-key
            // handler and the out button disable it again.
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// 计算每行
        /// </summary>
        /// <param name="curRow">行</param>
        private void ComputeRow(DataGridViewRow curRow)
        {
            // Empty cell text counts as 0. A null cell value would throw on ToString, but AddRow
            // sets OutPrice, InPrice and SellCount on every row, which keeps them non-null.
            float outPrice = 0;
            if (curRow.Cells["OutPrice"].Value.ToString() != "")
            {
                outPrice = float.Parse(curRow.Cells["OutPrice"].Value.ToString());
            }
            float inPrice = 0;
            if (curRow.Cells["InPrice"].Value.ToString() != "")
            {
                inPrice = float.Parse(curRow.Cells["InPrice"].Value.ToString());
            }
            float sellCount = 0;
            if (curRow.Cells["SellCount"].Value.ToString() != "")
            {
                sellCount = float.Parse(curRow.Cells["SellCount"].Value.ToString());
            }
            // With OutPrice 12.5, InPrice 8.25 and SellCount 4, SUM becomes 50 and Cost becomes
            // 33. Both are stored as float values.
            curRow.Cells["SUM"].Value = outPrice * sellCount;
            curRow.Cells["Cost"].Value = inPrice * sellCount;
        }

        /// <summary>
        /// 更新行
        /// </summary>
        private void UpdateRow()
        {
            // UpdateRow works on the selected row, which IsExistBarCode has just moved to the
            // matching barcode. The price is read from the grid cell, which may hold text that
            // txtOutPrice_Validating wrote there.
            string barCode = dgvSellList.SelectedRows[0].Cells["BarCode"].Value.ToString();
            float outPrice = float.Parse(dgvSellList.SelectedRows[0].Cells["OutPrice"].Value.ToString());
            int sellCount = int.Parse(dgvSellList.SelectedRows[0].Cells["SellCount"].Value.ToString());
            // The count goes up by one per repeat scan, for example from 3 to 4. The count box,
            // the grid cell and the staged row all receive the new value.
            sellCount += 1;
            nebSellCount.Text = sellCount.ToString();
            dgvSellList.SelectedRows[0].Cells["SellCount"].Value = sellCount;
            // 同时更新数据库出库信息
            outStorageFCD.Update(barCode, outPrice, sellCount);
            ComputeRow(dgvSellList.SelectedRows[0]);
        }

        /// <summary>
        /// 重新计算合计
        /// </summary>
        private void ReCompute()
        {
            // The IDs are renumbered from the row positions, so after deleting row 2 of 3 the
            // former row 3 gets ID 2. Every row's SUM and Cost are computed again.
            foreach (DataGridViewRow eachRow in dgvSellList.Rows)
            {
                int id = dgvSellList.Rows.IndexOf(eachRow) + 1;
                eachRow.Cells["ID"].Value = id;
                ComputeRow(eachRow);
            }
            // The totals come from CommonFCD over the whole grid. SaveConsumption and ConsmPayWay
            // later parse these two boxes, so ReCompute must have run before an order is sent out.
            nebAllSum.Text = CommonFCD.GetSum(dgvSellList).ToString();
            nebCost.Text = CommonFCD.GetCost(dgvSellList).ToString();
            // The selection handler is called directly to refresh the detail boxes and the enabled
            // state of the count and price boxes after rows change.
            dgvSellList_SelectionChanged(null, null);
        }

        /// <summary>
        /// 设置序号字段
        /// </summary>
        private void ColumnSort()
        {
            // The grid has 18 columns. Hidden columns still carry data that code reads: BarCode
            // keys the staging updates, Count feeds the stock warning and UnitCode, PriceCode and
            // DrugForm stay in the rows that the out methods receive.
            dgvSellList.Columns["ID"].DisplayIndex = 0;
            dgvSellList.Columns["Name"].DisplayIndex = 1;
            dgvSellList.Columns["BarCode"].DisplayIndex = 2;
            dgvSellList.Columns["Standards"].DisplayIndex = 3;
            dgvSellList.Columns["Unit"].DisplayIndex = 4;
            dgvSellList.Columns["BatchNumber"].DisplayIndex = 6;
            dgvSellList.Columns["LicenseTitle"].DisplayIndex = 14;
            dgvSellList.Columns["InPrice"].DisplayIndex = 7;
            dgvSellList.Columns["OutPrice"].DisplayIndex = 8;
            dgvSellList.Columns["Count"].DisplayIndex = 9;
            dgvSellList.Columns["SellCount"].DisplayIndex = 10;
            dgvSellList.Columns["SUM"].DisplayIndex = 11;
            dgvSellList.Columns["Cost"].DisplayIndex = 12;
            dgvSellList.Columns["UnitCode"].DisplayIndex = 13;
            dgvSellList.Columns["ProductionFactory"].DisplayIndex = 5;

            dgvSellList.Columns["ID"].Width = 40;
            dgvSellList.Columns["Name"].Width = 120;
            dgvSellList.Columns["Standards"].Width = 80;
            dgvSellList.Columns["Unit"].Width = 40;

            dgvSellList.Columns["BatchNumber"].Width = 70;
            dgvSellList.Columns["OutPrice"].Width = 60;
            dgvSellList.Columns["InPrice"].Width = 60;
            dgvSellList.Columns["SellCount"].Width = 60;
            dgvSellList.Columns["Cost"].Width = 70;
            dgvSellList.Columns["SUM"].Width = 70;
            // 默认隐藏
            dgvSellList.RowHeadersWidth = 25;
            // The InPrice column is hidden here whatever the role's ViewInPrice flag is. Only the
            // purchase-price text box follows that flag.
            dgvSellList.Columns["BarCode"].Visible = false;
            dgvSellList.Columns["UnitCode"].Visible = false;
            dgvSellList.Columns["Count"].Visible = false;
            dgvSellList.Columns["LicenseTitle"].Visible = false;
            dgvSellList.Columns["ProductionFactory"].Visible = true;
            dgvSellList.Columns["InStorageDate"].Visible = false;
            dgvSellList.Columns["InPrice"].Visible = false;
            dgvSellList.Columns["Cost"].Visible = false;
            dgvSellList.Columns["DrugForm"].Visible = false;
            dgvSellList.Columns["PriceCode"].Visible = false;
        }

        /// <summary>
        /// 保存挂号
        /// </summary>
        /// <param name="id">挂号id</param>
        private void SaveConsumption(string id)
        {
            // Amount is the number of grid rows, not the total quantity, so rows with counts 2, 5
            // and 1 give an Amount of 3. Convert.ToInt16 throws OverflowException above 32767.
            Consumption item = new Consumption();
            item.ID = id;
            item.Amount = Convert.ToInt16(dgvSellList.Rows.Count);
            // Cost and RealPay are parsed from the total boxes. Empty text in either box makes
            // float.Parse throw, and the out button's catch reports that.
            item.Cost = float.Parse(nebCost.Text);
            // PayDate keeps only today's date, without the time of day.
            item.PayDate = DateTime.Now.Date;
            item.RealPay = float.Parse(nebAllSum.Text);
            item.Worker = UserLogin.UserName;
            sellMedicineFCD.InsertConsumption(item);
        }

        /// <summary>
        /// 在支付方式表中加一行
        /// </summary>
        /// <param name="id">挂号id</param>
        private void ConsmPayWay(string id)
        {
            // The whole order total is recorded as one pay-way row under the fixed code "000001".
            sellMedicineFCD.SaveConsmPayWay(id, float.Parse(nebAllSum.Text), "000001");
        }

        /// <summary>
        /// 中药出库系统清除所有数据
        /// </summary>
        private void ClearChs()
        {
            // Setting RowCount to 0 empties the grid. The staged rows are not touched here, so
            // each caller also calls DeleteChs.
            txtCount.Text = "";
            txtChsCode.Text = "";
            txtSellCount.Text = "";
            lblChsUnit.Text = "";
            txtProductionArea.Text = "";
            txtChsStandards.Text = "";
            dgvSellChsList.RowCount = 0;
            txtChsInPrice.Text = "";
            txtChsOutPrice.Text = "";
            nebChsAllSum.Text = "";
        }

        /// <summary>
        /// 西药出库系统清除所有数据
        /// </summary>
        private void Clear()
        {
            // This clears the western page the same way. The staged rows stay, and each caller
            // calls Delete after it.
            nebCount.Text = "";
            txtProductionFactory.Text = "";
            txtLicenseTitle.Text = "";
            dgvSellList.RowCount = 0;
            txtBarCode.Text = "";
            cboChsCode.Text = "";
            nebSellCount.Text = "";
            txtStandards.Text = "";
            lblUnit.Text = "";
            txtPrice.Text = "";
            txtOutPrice.Text = "";
            nebAllSum.Text = "";
        }

        /// <summary>
        /// 插入出库往来单据中间表
        /// </summary>
        /// <param name="consumpID"></param>
        private void SaveOutContactShop(string consumpID)
        {
            // A link is written only when the selected item is a Bind. Text typed into the
            // counterpart combo without picking an item leaves SelectedItem null, so no link is
            // saved.
            Bind bindConnectShop;
            bindConnectShop = cboConnectShop.SelectedItem as Bind;
            if (bindConnectShop != null)
            {
                outStorageFCD.InsertOutContactShop(consumpID, bindConnectShop.Code);
            }
        }

        /// <summary>
        /// 按入库批次出库(西药)
        /// </summary>
        private void MdcBatchPay()
        {
            // The consumption number is taken from the label, which the out-type handler filled.
            // The record, the counterpart link, the batch stock output and the pay-way row are all
            // written under that number.
            string consumpID = lblConsumptionID.Text;
            SaveConsumption(consumpID);
            SaveOutContactShop(consumpID);
            // OutBatchStorage reads the grid, so it must run before Clear empties it.
            outStorageFCD.OutBatchStorage(dgvSellList, consumpID);
            ConsmPayWay(consumpID);
            Clear();
        }

        /// <summary>
        /// 出库(西药)
        /// </summary>
        private void MdcPay()
        {
            // This is the same sequence as the batch version, but it calls OutStorage. The out
            // button chooses it when the inbound-date label is hidden.
            string consumpID = lblConsumptionID.Text;
            SaveConsumption(consumpID);
            SaveOutContactShop(consumpID);
            outStorageFCD.OutStorage(dgvSellList, consumpID);
            ConsmPayWay(consumpID);
            Clear();
        }

        /// <summary>
        /// 保存中药总价格(中药)
        /// </summary>
        /// <param name="id"></param>
        private void SaveChsConsumption(string id)
        {
            // This builds the Chinese consumption record from the Chinese total boxes. Amount is
            // again the number of rows, and the same parse and overflow rules apply.
            Consumption item = new Consumption();
            item.ID = id;
            item.Cost = float.Parse(nebChsCost.Text);
            item.PayDate = DateTime.Now.Date;
            item.RealPay = float.Parse(nebChsAllSum.Text);
            item.Worker = UserLogin.UserName;
            item.Amount = Convert.ToInt16(dgvSellChsList.RowCount);
            sellMedicineFCD.InsertConsumption(item);
        }

        /// <summary>
        /// 在支付方式表中加一行(中药)
        /// </summary>
        /// <param name="id"></param>
        private void ConsmChsPayWay(string id)
        {
            // As for western orders, the full Chinese total is recorded under the fixed pay-way
            // code "000001".
            sellMedicineFCD.SaveConsmPayWay(id, float.Parse(nebChsAllSum.Text), "000001");
        }

        /// <summary>
        /// 判断是否有相同的中药ID(中药)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private bool IsExistID(string id)
        {
            // This matches rows by the ChsMdcID cell and moves CurrentCell to the match, so
            // UpdateChsRow then works on that row.
            foreach (DataGridViewRow eachRow in dgvSellChsList.Rows)
            {
                string str = eachRow.Cells["ChsMdcID"].Value.ToString();
                if (id == str)
                {
                    dgvSellChsList.CurrentCell = eachRow.Cells[0];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 初始化中药GridView
        /// </summary>
        public void InitChsGrid()
        {
            // The Chinese grid has 15 columns. Prices, amounts and cost use 4 decimals here
            // instead of the 2 used on the western page.
            dgvSellChsList.Columns.Clear();
            DataGridViewTextBoxColumn id = new DataGridViewTextBoxColumn();
            id.HeaderText = "序号";
            id.DataPropertyName = "ID";
            id.Name = "ID";
            id.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(id);
            DataGridViewTextBoxColumn chsMdcID = new DataGridViewTextBoxColumn();
            chsMdcID.HeaderText = "中药ID";
            chsMdcID.DataPropertyName = "ChsMdcID";
            chsMdcID.Name = "ChsMdcID";
            chsMdcID.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(chsMdcID);
            DataGridViewTextBoxColumn name = new DataGridViewTextBoxColumn();
            name.HeaderText = "中药名称";
            name.DataPropertyName = "Name";
            name.Name = "Name";
            name.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(name);
            DataGridViewTextBoxColumn productionArea = new DataGridViewTextBoxColumn();
            productionArea.HeaderText = "产地";
            productionArea.DataPropertyName = "ProductionArea";
            productionArea.Name = "ProductionArea";
            productionArea.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(productionArea);
            DataGridViewTextBoxColumn standards = new DataGridViewTextBoxColumn();
            standards.HeaderText = "规格";
            standards.DataPropertyName = "Standards";
            standards.Name = "Standards";
            standards.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(standards);
            DataGridViewTextBoxColumn unit = new DataGridViewTextBoxColumn();
            unit.HeaderText = "单位";
            unit.DataPropertyName = "Unit";
            unit.Name = "Unit";
            unit.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(unit);
            DataGridViewTextBoxColumn unitCode = new DataGridViewTextBoxColumn();
            unitCode.HeaderText = "单位代码";
            unitCode.DataPropertyName = "UnitCode";
            unitCode.Name = "UnitCode";
            unitCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(unitCode);
            DataGridViewTextBoxColumn priceCode = new DataGridViewTextBoxColumn();
            priceCode.HeaderText = "价格代码";
            priceCode.DataPropertyName = "PriceCode";
            priceCode.Name = "PriceCode";
            priceCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(priceCode);
            NumEditDataGridViewColumn inPrice = new NumEditDataGridViewColumn { HeaderText = "进价", DataPropertyName = "InPrice", Name = "InPrice", DecimalLength = 4, SortMode = DataGridViewColumnSortMode.NotSortable };
            dgvSellChsList.Columns.Add(inPrice);
            NumEditDataGridViewColumn outPrice = new NumEditDataGridViewColumn { HeaderText = "出库单价", DataPropertyName = "OutPrice", Name = "OutPrice", SortMode = DataGridViewColumnSortMode.NotSortable, DecimalLength = 4 };
            dgvSellChsList.Columns.Add(outPrice);
            NumEditDataGridViewColumn count = new NumEditDataGridViewColumn { HeaderText = "当前库存", DataPropertyName = "Count", Name = "Count", DecimalLength = 0, SortMode = DataGridViewColumnSortMode.NotSortable };
            dgvSellChsList.Columns.Add(count);
            NumEditDataGridViewColumn sellCount = new NumEditDataGridViewColumn { HeaderText = "出库数量", DataPropertyName = "SellCount", Name = "SellCount", DecimalLength = 0, SortMode = DataGridViewColumnSortMode.NotSortable };
            dgvSellChsList.Columns.Add(sellCount);
            NumEditDataGridViewColumn sum = new NumEditDataGridViewColumn { HeaderText = "金额", DataPropertyName = "SUM", Name = "SUM", DecimalLength = 4, SortMode = DataGridViewColumnSortMode.NotSortable };
            dgvSellChsList.Columns.Add(sum);
            NumEditDataGridViewColumn cost = new NumEditDataGridViewColumn { HeaderText = "成本", DataPropertyName = "Cost", Name = "Cost", DecimalLength = 4, SortMode = DataGridViewColumnSortMode.NotSortable };
            dgvSellChsList.Columns.Add(cost);
            DataGridViewTextBoxColumn inStorageDate = new DataGridViewTextBoxColumn();
            inStorageDate.HeaderText = "入库时间";
            inStorageDate.DataPropertyName = "InStorageDate";
            inStorageDate.Name = "InStorageDate";
            inStorageDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(inStorageDate);
            ColumnChsSort();
        }

        /// <summary>
        /// 设置序号字段
        /// </summary>
        private void ColumnChsSort()
        {
            // PriceCode and InStorageDate get no display index and keep their places after the
            // columns that do. ChsMdcID, UnitCode, Count, InStorageDate, InPrice, Cost and
            // PriceCode are hidden but still hold data that code reads.
            dgvSellChsList.Columns["ID"].DisplayIndex = 0;
            dgvSellChsList.Columns["Name"].DisplayIndex = 1;
            dgvSellChsList.Columns["ChsMdcID"].DisplayIndex = 2;
            dgvSellChsList.Columns["Standards"].DisplayIndex = 3;
            dgvSellChsList.Columns["ProductionArea"].DisplayIndex = 4;
            dgvSellChsList.Columns["Unit"].DisplayIndex = 5;
            dgvSellChsList.Columns["InPrice"].DisplayIndex = 6;
            dgvSellChsList.Columns["OutPrice"].DisplayIndex = 7;
            dgvSellChsList.Columns["Count"].DisplayIndex = 8;
            dgvSellChsList.Columns["SellCount"].DisplayIndex = 9;
            dgvSellChsList.Columns["SUM"].DisplayIndex = 10;
            dgvSellChsList.Columns["Cost"].DisplayIndex = 11;
            dgvSellChsList.Columns["UnitCode"].DisplayIndex = 12;

            dgvSellChsList.Columns["ID"].Width = 40;
            dgvSellChsList.Columns["Name"].Width = 120;
            dgvSellChsList.Columns["Standards"].Width = 80;
            dgvSellChsList.Columns["Unit"].Width = 40;
            dgvSellChsList.Columns["OutPrice"].Width = 60;
            dgvSellChsList.Columns["InPrice"].Width = 60;
            dgvSellChsList.Columns["SellCount"].Width = 60;
            dgvSellChsList.Columns["Cost"].Width = 70;
            dgvSellChsList.Columns["SUM"].Width = 70;
            // 默认隐藏
            dgvSellChsList.RowHeadersWidth = 25;
            dgvSellChsList.Columns["ChsMdcID"].Visible = false;
            dgvSellChsList.Columns["UnitCode"].Visible = false;
            dgvSellChsList.Columns["Count"].Visible = false;
            dgvSellChsList.Columns["InStorageDate"].Visible = false;
            dgvSellChsList.Columns["InPrice"].Visible = false;
            dgvSellChsList.Columns["Cost"].Visible = false;
            dgvSellChsList.Columns["PriceCode"].Visible = false;
        }

        //------------------------中药出库-----------------

        /// <summary>
        /// 根据ID查询药品
        /// </summary>
        /// <param name="chsMdcID">药品ID</param>
        private bool FindChsMdcID(string chsMdcID)
        {
            // GetSellMdcChsRoom returns current stock for the ID. CanSellChs checks it and then
            // adds or merges the item.
            DataTable tblMdcRoom = sellMedicineFCD.GetSellMdcChsRoom(chsMdcID);
            return CanSellChs(tblMdcRoom, chsMdcID);
        }

        /// <summary>
        /// 根据ID查询药品
        /// </summary>
        /// <param name="chsMdcID">药品ID</param>
        /// <param name="inDate">入库时间</param>
        private bool FindChsMdcID(string chsMdcID, DateTime inDate)
        {
            // This overload limits the lookup to stock with the given inbound date and is used by
            // the batch constructor.
            DataTable tblMdcRoom = sellMedicineFCD.GetSellMdcChsRoom(chsMdcID, inDate);
            return CanSellChs(tblMdcRoom, chsMdcID);
        }

        /// <summary>
        /// 能否销售(中药)
        /// </summary>
        /// <param name="tblMdcRoom"></param>
        /// <param name="chsMdcID"></param>
        private bool CanSellChs(DataTable tblMdcRoom, string chsMdcID)
        {
            // This applies the same rules as CanSell: a stopped item or an empty or zero price is
            // refused, a known ID raises its count and a new ID is staged and added.
            if (tblMdcRoom.Rows.Count > 0)
            {
                bool isUnSell = bool.Parse(tblMdcRoom.Rows[0]["IsUnSell"].ToString());
                if (isUnSell)
                {
                    MessageBox.Show("该中药已经停售！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                float outPrice = 0;
                if (tblMdcRoom.Rows[0]["OutPrice"].ToString() != "")
                {
                    outPrice = float.Parse(tblMdcRoom.Rows[0]["OutPrice"].ToString());
                }
                if (outPrice == 0)
                {
                    MessageBox.Show("未定价！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (IsExistID(chsMdcID))//判断是否存在
                {
                    UpdateChsRow();
                }
                else
                {
                    // The staged row is inserted before the grid row is added, which is the
                    // reverse of the western order. Both end with a count of 1 in the staging
                    // store and in the grid.
                    txtSellCount.Text = "1";
                    outStorageFCD.InsertChs(chsMdcID, outPrice, 1);
                    AddChsRow(tblMdcRoom.Rows[0]);
                }
            }
            else
            {
                MessageBox.Show("未找到该ID的药品！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 增加中药到列表
        /// </summary>
        /// <param name="tblMdcRoom"></param>
        /// <param name="chsMdcID"></param>
        private bool LoadSellChs(DataTable tblMdcRoom, string chsMdcID)
        {
            // This is the restore path for LoadOutMdcChsStorage. It has no stopped check, no price
            // check and no staging insert.
            if (tblMdcRoom.Rows.Count > 0)
            {

                if (IsExistID(chsMdcID))//判断是否存在
                {
                    UpdateChsRow();
                }
                else
                {
                    AddChsRow(tblMdcRoom.Rows[0]);
                }
            }
            else
            {
                MessageBox.Show("未找到该ID的药品！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 重新计算合计(中药)
        /// </summary>
        private void ReChsCompute()
        {
            // This renumbers the Chinese rows, recomputes each row's SUM and Cost, sets both
            // Chinese totals and refreshes the detail boxes.
            foreach (DataGridViewRow eachRow in dgvSellChsList.Rows)
            {
                int id = dgvSellChsList.Rows.IndexOf(eachRow) + 1;
                eachRow.Cells["ID"].Value = id;
                ComputeChsRow(eachRow);
            }
            nebChsAllSum.Text = CommonFCD.GetSum(dgvSellChsList).ToString();
            nebChsCost.Text = CommonFCD.GetCost(dgvSellChsList).ToString();
            dgvSellChsList_SelectionChanged(null, null);
        }

        /// <summary>
        /// 设置数量
        /// </summary>
        private void SetAmount()
        {
            foreach (DataGridViewRow eachRow in dgvSellChsList.Rows)
            {
                float count = float.Parse(eachRow.Cells["Count"].Value.ToString());
                float sellCount = float.Parse(eachRow.Cells["SellCount"].Value.ToString());
            }
        }

        /// <summary>
        /// 计算行(中药)
        /// </summary>
        /// <param name="curRow"></param>
        private void ComputeChsRow(DataGridViewRow curRow)
        {
            // Empty text counts as 0. With OutPrice 0.25 and SellCount 40, SUM becomes 10.
            float outPrice = 0;
            if (curRow.Cells["OutPrice"].Value.ToString() != "")
            {
                outPrice = float.Parse(curRow.Cells["OutPrice"].Value.ToString());
            }

            float inPrice = 0;
            if (curRow.Cells["InPrice"].Value.ToString() != "")
            {
                inPrice = float.Parse(curRow.Cells["InPrice"].Value.ToString());
            }

            float sellCount = 0;
            if (curRow.Cells["SellCount"].Value.ToString() != "")
            {
                sellCount = float.Parse(curRow.Cells["SellCount"].Value.ToString());
            }
            curRow.Cells["SUM"].Value = outPrice * sellCount;
            curRow.Cells["Cost"].Value = inPrice * sellCount;
        }

        /// <summary>
        /// 更新中药(中药)
        /// </summary>
        private void UpdateChsRow()
        {
            // The selected row is the one IsExistID just matched. Its count goes up by one and is
            // then written to the grid, the count box and the staged row, together with the row's
            // current price.
            int count = int.Parse(dgvSellChsList.SelectedRows[0].Cells["SellCount"].Value.ToString());
            count++;
            txtSellCount.Text = count.ToString();
            dgvSellChsList.SelectedRows[0].Cells["SellCount"].Value = count;
            string id = dgvSellChsList.SelectedRows[0].Cells["ChsMdcID"].Value.ToString();
            float OutPrice = float.Parse(dgvSellChsList.SelectedRows[0].Cells["OutPrice"].Value.ToString());
            outStorageFCD.UpdateChs(id, OutPrice, count);
            ComputeChsRow(dgvSellChsList.SelectedRows[0]);
        }

        /// <summary>
        /// 增加一行中药(中药)
        /// </summary>
        /// <param name="curRow"></param>
        private void AddChsRow(DataRow curRow)
        {
            // As in AddRow, the new row goes at the old RowCount and its ID is the new RowCount.
            // ChsMdcID is taken from the table's ID column.
            int CurIndex = dgvSellChsList.RowCount;
            dgvSellChsList.RowCount += 1;
            dgvSellChsList.Rows[CurIndex].Cells["ID"].Value = dgvSellChsList.RowCount;
            dgvSellChsList.Rows[CurIndex].Cells["ChsMdcID"].Value = curRow["ID"];
            dgvSellChsList.Rows[CurIndex].Cells["Name"].Value = curRow["Name"];
            dgvSellChsList.Rows[CurIndex].Cells["Standards"].Value = curRow["Standards"];
            dgvSellChsList.Rows[CurIndex].Cells["Unit"].Value = curRow["Unit"];
            dgvSellChsList.Rows[CurIndex].Cells["InPrice"].Value = curRow["InPrice"];
            dgvSellChsList.Rows[CurIndex].Cells["OutPrice"].Value = curRow["OutPrice"];
            dgvSellChsList.Rows[CurIndex].Cells["Count"].Value = curRow["Count"];
            dgvSellChsList.Rows[CurIndex].Cells["SellCount"].Value = txtSellCount.Text;
            dgvSellChsList.Rows[CurIndex].Cells["ProductionArea"].Value = curRow["ProductionArea"];
            dgvSellChsList.Rows[CurIndex].Cells["UnitCode"].Value = curRow["UnitCode"];
            dgvSellChsList.Rows[CurIndex].Cells["InStorageDate"].Value = curRow["InStorageDate"];
            dgvSellChsList.Rows[CurIndex].Cells["PriceCode"].Value = curRow["PriceCode"];
            // Selecting the new row raises SelectionChanged and makes SelectedRows[0] refer to it.
            dgvSellChsList.CurrentCell = dgvSellChsList.Rows[CurIndex].Cells[0];
            if (dgvSellChsList.SelectedRows[0].Cells["ProductionArea"].Value != null)
            {
                txtProductionArea.Text = dgvSellChsList.SelectedRows[0].Cells["ProductionArea"].Value.ToString();
            }
            // The western ComputeRow works here too because it reads only OutPrice, InPrice and
            // SellCount and writes only SUM and Cost, and this grid has columns with all of those
            // names.
            ComputeRow(dgvSellChsList.Rows[CurIndex]);
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// 单个出库中药(中药)
        /// </summary>
        private void MdcChsPay()
        {
            // This follows the same order as MdcPay: record, counterpart link, stock output read
            // from the grid, pay-way row, then clear.
            string consumpID = lblChsConsumptionID.Text;
            SaveChsConsumption(consumpID);
            SaveOutContactShop(consumpID);
            outStorageFCD.OutChsStorage(dgvSellChsList, consumpID);
            ConsmChsPayWay(consumpID);
            ClearChs();
        }

        /// <summary>
        /// 批量出库中药(中药)
        /// </summary>
        private void MdcBatchChsPay()
        {
            // This is the batch variant, chosen when the Chinese inbound-date label is visible.
            string consumpID = lblChsConsumptionID.Text;
            SaveChsConsumption(consumpID);
            SaveOutContactShop(consumpID);
            outStorageFCD.OutBatchChsStorage(dgvSellChsList, consumpID);
            ConsmChsPayWay(consumpID);
            ClearChs();
        }

        /// <summary>
        /// 加载出库药界面列加载
        /// </summary>
        private void OutStorageFrm_Load(object sender, EventArgs e)
        {
            // The column layout is applied again when the form loads.
            ColumnSort();
            ColumnChsSort();
        }
        //----------------------------药品出库操作--------------------

        /// <summary>
        /// 药品选择行时
        /// </summary>
        private void dgvSellList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With no row selected, the count and out-price boxes are disabled. They can only
                // be edited for a selected row, and their Validating handlers write back into that
                // row.
                if (dgvSellList.SelectedRows.Count <= 0)
                {
                    nebSellCount.Enabled = false;
                    txtOutPrice.Enabled = false;
                    return;
                }
                nebSellCount.Enabled = true;
                txtOutPrice.Enabled = true;
                if (dgvSellList.SelectedRows.Count <= 0)
                {
                    return;
                }
                // Each detail box is filled only when its cell is not null. A box whose cell is
                // null keeps its previous text.
                if (dgvSellList.SelectedRows[0].Cells["Count"].Value != null)
                {
                    nebCount.Text = dgvSellList.SelectedRows[0].Cells["Count"].Value.ToString();
                }
                if (dgvSellList.SelectedRows[0].Cells["SellCount"].Value != null)
                {
                    nebSellCount.Text = dgvSellList.SelectedRows[0].Cells["SellCount"].Value.ToString();
                }
                if (dgvSellList.SelectedRows[0].Cells["ProductionFactory"].Value != null)
                {
                    txtProductionFactory.Text = dgvSellList.SelectedRows[0].Cells["ProductionFactory"].Value.ToString();
                }
                if (dgvSellList.SelectedRows[0].Cells["LicenseTitle"].Value != null)
                {
                    txtLicenseTitle.Text = dgvSellList.SelectedRows[0].Cells["LicenseTitle"].Value.ToString();
                }
                if (dgvSellList.SelectedRows[0].Cells["Unit"].Value != null)
                {
                    lblUnit.Text = dgvSellList.SelectedRows[0].Cells["Unit"].Value.ToString();
                }
                if (dgvSellList.SelectedRows[0].Cells["Standards"].Value != null)
                {
                    txtStandards.Text = dgvSellList.SelectedRows[0].Cells["Standards"].Value.ToString();
                }
                if (dgvSellList.SelectedRows[0].Cells["InPrice"].Value != null)
                {
                    txtPrice.Text = dgvSellList.SelectedRows[0].Cells["InPrice"].Value.ToString();
                }
                if (dgvSellList.SelectedRows[0].Cells["OutPrice"].Value != null)
                {
                    txtOutPrice.Text = dgvSellList.SelectedRows[0].Cells["OutPrice"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 处理药品条形码回车事件
        /// </summary>
        private void txtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // On Enter the barcode is looked up and staged. On failure the box is cleared so
                // the next scan starts empty; on success the totals are recomputed, focus goes
                // back to this box and the box is cleared.
                if (e.KeyCode == Keys.Enter)
                {
                    if (!FindBarCode(txtBarCode.Text))
                    {
                        txtBarCode.Text = "";
                        return;
                    }
                    ReCompute();
                    ctrlFoucs = txtBarCode;
                    txtBarCode.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 数量回车事件
        /// </summary>
        private void nebSellCount_KeyDown(object sender, KeyEventArgs e)
        {
            // Moving focus away from the count box raises its Validating event, which saves the
            // entered count. Focus goes to the barcode box or the pinyin box, whichever ctrlFoucs
            // names.
            if (e.KeyCode == Keys.Enter)
            {
                ctrlFoucs.Focus();
            }
        }

        /// <summary>
        /// 药品删除行
        /// </summary>
        private void dgvSellList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {

        }

        /// <summary>
        /// 当搜索框选择药品时
        /// </summary>
        private void cboChsCode_Click(object sender, EventArgs e)
        {
            // In the Simple-style combo, clicking a listed item adds that drug by barcode. On
            // success focus moves to the count box.
            try
            {
                Bind bindItem;
                bindItem = cboChsCode.SelectedItem as Bind;
                if (bindItem != null)
                {
                    if (FindBarCode(bindItem.Code))
                    {
                        ReCompute();
                        nebSellCount.Focus();
                    }
                    // 重置搜索框
                    cboChsCode.Height = 20;
                    // The combo is reset after every pick, successful or not. The reduced height
                    // hides the list area of the Simple-style combo.
                    cboChsCode.Text = "";
                    cboChsCode.SelectedItem = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 药品选中索引改变时
        /// </summary>
        private void cboChsCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A highlighted search result only fills the detail boxes for preview. Nothing is
            // added to the grid or to the staging store until the item is clicked or Enter is
            // pressed.
            try
            {
                Bind bindItem;
                bindItem = cboChsCode.SelectedItem as Bind;
                if (bindItem != null)
                {
                    DataTable sellMdcRoom = sellMedicineFCD.GetSellMdcRoom(bindItem.Code);
                    if (sellMdcRoom.Rows.Count > 0)
                    {
                        txtProductionFactory.Text = sellMdcRoom.Rows[0]["ProductionFactory"].ToString();
                        txtStandards.Text = sellMdcRoom.Rows[0]["Standards"].ToString();
                        txtLicenseTitle.Text = sellMdcRoom.Rows[0]["LicenseTitle"].ToString();
                        nebCount.Text = sellMdcRoom.Rows[0]["Count"].ToString();
                        lblUnit.Text = sellMdcRoom.Rows[0]["Unit"].ToString();
                        txtPrice.Text = sellMdcRoom.Rows[0]["InPrice"].ToString();
                        txtOutPrice.Text = sellMdcRoom.Rows[0]["OutPrice"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 处理药品搜索框回车事件
        /// </summary>
        private void cboChsCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter has two roles. With a result selected it adds that drug. Without one it
                // runs a pinyin search on the typed text and shows the results in the list area.
                if (e.KeyCode == Keys.Enter)
                {

                    Bind bindItem;
                    bindItem = cboChsCode.SelectedItem as Bind;
                    if (bindItem != null)
                    {
                        // 设置编码值为药品条形码
                        if (FindBarCode(bindItem.Code))
                        {
                            ReCompute();
                            nebSellCount.Focus();
                            // ctrlFoucs now names the search box, so Enter in the count or
                            // out-price box returns focus here for the next search. The click path
                            // leaves ctrlFoucs unchanged.
                            ctrlFoucs = cboChsCode;
                        }
                        // 重置搜索框
                        cboChsCode.Height = 20;
                        // The results are dropped along with the text so that the next Enter
                        // starts a new search.
                        cboChsCode.Items.Clear();
                        cboChsCode.Text = "";
                    }
                    else
                    {
                        // The search only runs for non-empty text. Empty text just collapses the
                        // list.
                        string pinyin = cboChsCode.Text;
                        int SelIndex = pinyin.Length;
                        if (SelIndex > 0)
                        {
                            if (cboChsCode.SelectedItem != null)
                            {

                                Bind thisitem;
                                thisitem = cboChsCode.SelectedItem as Bind;
                                if (thisitem.Name == pinyin)
                                {
                                    return;
                                }
                            }
                            cboChsCode.Items.Clear();
                            // The results come from GetMdcRoomByChsCode. Their Code is used as the
                            // barcode when a result is picked.
                            cboChsCode.Items.AddRange(sellMedicineFCD.GetMdcRoomByChsCode(pinyin));
                            cboChsCode.ValueMember = "BarCode";
                            cboChsCode.DisplayMember = "Name";
                            if (cboChsCode.Items.Count == 0)
                            {
                                // 搜索框高度变回初始，让医生继续输入
                                cboChsCode.Height = 20;
                            }
                            else
                            {
                                // A height of 115 opens the list area of the Simple-style combo so
                                // the results can be seen. No results keeps it at 20, so typing
                                // can continue.
                                cboChsCode.Height = 115;
                            }
                            // 保持光标在文本的最后
                            cboChsCode.SelectionStart = SelIndex;
                        }
                        else
                        {
                            cboChsCode.Height = 20;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 搜索框文本更改
        /// </summary>
        private void txtChsCode_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ID删除行
        /// </summary>
        private void dgvSellChsList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
        }

        /// <summary>
        /// 中药拼音码控件单击
        /// </summary>
        private void txtChsCode_Click(object sender, EventArgs e)
        {
            // This is the Chinese click pick. The picked item's Code is passed to FindChsMdcID as
            // a Chinese medicine ID, and on success focus moves to txtSellCount.
            try
            {
                Bind bindItem;
                bindItem = txtChsCode.SelectedItem as Bind;
                if (bindItem != null)
                {
                    if (FindChsMdcID(bindItem.Code))
                    {
                        ReChsCompute();
                        txtSellCount.Focus();
                    }
                    // 重置搜索框
                    txtChsCode.Height = 20;
                    txtChsCode.Text = "";
                    txtChsCode.SelectedItem = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 拼音码选择项改变
        /// </summary>
        private void txtChsCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Highlighting a Chinese result fills the detail boxes for preview only. Nothing is
            // staged.
            try
            {
                Bind bindItem;
                bindItem = txtChsCode.SelectedItem as Bind;
                if (bindItem != null)
                {
                    DataTable sellMdcChsRoom = sellMedicineFCD.GetSellMdcChsRoom(bindItem.Code);
                    if (sellMdcChsRoom.Rows.Count > 0)
                    {
                        txtProductionArea.Text = sellMdcChsRoom.Rows[0]["ProductionArea"].ToString();
                        txtChsStandards.Text = sellMdcChsRoom.Rows[0]["Standards"].ToString();
                        lblChsUnit.Text = sellMdcChsRoom.Rows[0]["Unit"].ToString();
                        txtChsInPrice.Text = sellMdcChsRoom.Rows[0]["InPrice"].ToString();
                        txtChsOutPrice.Text = sellMdcChsRoom.Rows[0]["OutPrice"].ToString();
                        txtCount.Text = sellMdcChsRoom.Rows[0]["Count"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 搜索拼音码
        /// </summary>
        private void txtChsCode_KeyDown(object sender, KeyEventArgs e)
        {
            // This mirrors the western search box. Enter with a selected result adds it by ID;
            // otherwise it searches by pinyin with GetMdcChsRoomByChsCode.
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Bind bind;
                    bind = txtChsCode.SelectedItem as Bind;
                    if (bind != null)
                    {
                        if (FindChsMdcID(bind.Code))
                        {
                            ReChsCompute();
                            txtSellCount.Focus();
                        }
                        // 重置搜索框
                        txtChsCode.Height = 20;
                        txtChsCode.Items.Clear();
                        txtChsCode.Text = "";
                    }
                    else
                    {
                        string pinyin = txtChsCode.Text;
                        int SelIndex = pinyin.Length;
                        if (SelIndex > 0)
                        {
                            if (txtChsCode.SelectedItem != null)
                            {
                                Bind selBind;
                                selBind = txtChsCode.SelectedItem as Bind;
                                if (selBind.Name == pinyin)
                                {
                                    return;
                                }
                            }
                            txtChsCode.Items.Clear();
                            // The Chinese results are shown with a 120-pixel list area when there
                            // are any.
                            txtChsCode.Items.AddRange(sellMedicineFCD.GetMdcChsRoomByChsCode(pinyin));
                            txtChsCode.ValueMember = "ID";
                            txtChsCode.DisplayMember = "Name";
                            if (txtChsCode.Items.Count == 0)
                            {
                                txtChsCode.Height = 20;
                            }
                            else
                            {
                                txtChsCode.Height = 120;
                            }
                            // 保持光标在文本的最后
                            txtChsCode.SelectionStart = SelIndex;
                        }
                        else
                        {
                            txtChsCode.Height = 20;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 中药选择行时
        /// </summary>
        private void dgvSellChsList_SelectionChanged(object sender, EventArgs e)
        {
            // This applies the western selection rules to the Chinese page. No selected row
            // disables the count and out-price boxes, and a selected row copies its non-null cells
            // into the detail boxes.
            try
            {
                if (dgvSellChsList.SelectedRows.Count <= 0)
                {
                    txtSellCount.Enabled = false;
                    txtChsOutPrice.Enabled = false;
                    return;
                }
                txtSellCount.Enabled = true;
                txtChsOutPrice.Enabled = true;
                if (dgvSellChsList.SelectedRows.Count <= 0)
                {
                    return;
                }
                if (dgvSellChsList.SelectedRows[0].Cells["Count"].Value != null)
                {
                    txtCount.Text = dgvSellChsList.SelectedRows[0].Cells["Count"].Value.ToString();
                }
                if (dgvSellChsList.SelectedRows[0].Cells["SellCount"].Value != null)
                {
                    txtSellCount.Text = dgvSellChsList.SelectedRows[0].Cells["SellCount"].Value.ToString();
                }
                if (dgvSellChsList.SelectedRows[0].Cells["ProductionArea"].Value != null)
                {
                    txtProductionArea.Text = dgvSellChsList.SelectedRows[0].Cells["ProductionArea"].Value.ToString();
                }
                if (dgvSellChsList.SelectedRows[0].Cells["Standards"].Value != null)
                {
                    txtChsStandards.Text = dgvSellChsList.SelectedRows[0].Cells["Standards"].Value.ToString();
                }
                if (dgvSellChsList.SelectedRows[0].Cells["Unit"].Value != null)
                {
                    lblChsUnit.Text = dgvSellChsList.SelectedRows[0].Cells["Unit"].Value.ToString();
                }
                if (dgvSellChsList.SelectedRows[0].Cells["InPrice"].Value != null)
                {
                    txtChsInPrice.Text = dgvSellChsList.SelectedRows[0].Cells["InPrice"].Value.ToString();
                }
                if (dgvSellChsList.SelectedRows[0].Cells["OutPrice"].Value != null)
                {
                    txtChsOutPrice.Text = dgvSellChsList.SelectedRows[0].Cells["OutPrice"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 输入中药数量回车
        /// </summary>
        private void txtSellCount_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter always moves focus to the pinyin box on this page, which raises txtSellCount's
            // Validating and so saves the count. This page does not use ctrlFoucs.
            if (e.KeyCode == Keys.Enter)
            {
                txtChsCode.Focus();
            }
        }

        /// <summary>
        /// 在搜索药品的文本框输入ID按回车
        /// </summary>
        private void txtChsID_KeyDown(object sender, KeyEventArgs e)
        {
            // txtChsID accepts at most 8 characters. Enter looks the ID up and stages it, and on
            // success focus moves to the count box.
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (FindChsMdcID(txtChsID.Text))
                    {
                        ReChsCompute();
                        txtSellCount.Focus();
                    }
                    // Both input boxes are cleared whether or not the lookup succeeded.
                    txtChsID.Text = "";
                    txtChsCode.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 重置拼音码控件
        /// </summary>
        private void txtChsCode_Leave(object sender, EventArgs e)
        {
            // Leaving the pinyin box collapses its list area and clears the typed text, so a
            // half-typed search does not remain.
            txtChsCode.Height = 20;
            txtChsCode.Text = "";
        }

        /// <summary>
        /// 重置拼音码控件
        /// </summary>
        private void cboChsCode_Leave(object sender, EventArgs e)
        {
            // This is the same reset for the western search box.
            cboChsCode.Height = 20;
            cboChsCode.Text = "";
        }

        /// <summary>
        /// 处理快捷键（Esc关闭窗体）
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape is handled before the focused control sees it and closes the form. That goes
            // through FormClosing and its confirmation.
            switch (keyData)
            {
                case Keys.Escape:
                    Close();
                    return true;

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 当关闭出库窗体时
        /// </summary>
        private void OutStorageFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only Yes lets the form close. Staged rows are not deleted on closing, so the next
            // form opened with the default constructor reloads them.
            if (MessageBox.Show("是否退出售药？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// 数量验证
        /// </summary>
        private void nebSellCount_Validating(object sender, CancelEventArgs e)
        {
            // This runs when focus leaves the count box. It writes the count to the selected row
            // and to the staged row, then recomputes the totals.
            try
            {
                if (dgvSellList.SelectedRows.Count > 0)
                {
                    DataGridViewRow curRow = dgvSellList.SelectedRows[0];
                    int sellCount = int.Parse(nebSellCount.Text);
                    // A negative count cancels validation, so focus stays in the box. Text that is
                    // not an integer makes int.Parse throw instead; the catch shows the message
                    // and does not cancel.
                    if (sellCount < 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                    curRow.Cells["SellCount"].Value = sellCount;
                    int count = Convert.ToInt32(curRow.Cells["Count"].Value);
                    // A count above stock only warns and is still saved. With Count 10 and an
                    // entry of 12, the row keeps SellCount 12. nebCount is refreshed only when
                    // stock is enough.
                    if (count < sellCount)
                    {
                        MessageBox.Show(UNNEED, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        nebCount.Text = count.ToString();
                    }
                    string barCode = dgvSellList.SelectedRows[0].Cells["BarCode"].Value.ToString();
                    // The price comes from the out-price box, which the selection handler filled
                    // from this row or the user has edited.
                    float outPrice = float.Parse(txtOutPrice.Text);
                    // 同时更新数据库出库信息
                    outStorageFCD.Update(barCode, outPrice, sellCount);
                    ReCompute();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 出库方法集合

        /// <summary>
        /// 数量验证(中药)
        /// </summary>
        private void txtSellCount_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // This is the Chinese count check. On a negative count the error icon marks the
                // box before validation is cancelled.
                if (dgvSellChsList.SelectedRows.Count > 0)
                {
                    // The previous error icon is cleared first, so fixing the value removes it.
                    error.Clear();
                    DataGridViewRow curRow = dgvSellChsList.SelectedRows[0];
                    int sellCount = int.Parse(txtSellCount.Text);
                    if (sellCount < 0)
                    {
                        error.SetError(txtSellCount, "不能录入负数！");
                        e.Cancel = true;
                        return;
                    }
                    curRow.Cells["SellCount"].Value = sellCount;
                    int count = Convert.ToInt32(curRow.Cells["Count"].Value);
                    // As on the western page, a count above stock only warns and is still staged
                    // and recomputed.
                    if (count < sellCount)
                    {
                        MessageBox.Show(UNNEED, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    string id = curRow.Cells["ChsMdcID"].Value.ToString();
                    float outPrice = float.Parse(txtChsOutPrice.Text);
                    outStorageFCD.UpdateChs(id, outPrice, sellCount);
                    ReChsCompute();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 输入中药搜索框屏蔽单引号
        /// </summary>
        private void cboChsCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A typed single quote is marked handled and never reaches the combo. Every other key
            // is passed to the form's own OnKeyPress.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
            else
            {
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// 输入中药搜索框屏蔽单引号
        /// </summary>
        private void txtChsCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This is the same single-quote filter for the Chinese pinyin box.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
            else
            {
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// 出库类型选择改变（药品，中药）
        /// </summary>
        private void cboOutStorageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This draws a new consumption number for the selected type, but only for the current
            // tab's label. The constructors, the tab handler and the out button call it directly
            // with null arguments.
            try
            {
                Bind bindType;
                bindType = cboOutStorageType.SelectedItem as Bind;
                // With no type selected, for example after the type list was reloaded, nothing is
                // drawn and the label keeps its previous text.
                if (bindType != null)
                {
                    if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
                    {
                        lblConsumptionID.Text = outStorageFCD.GetNewMdcConsumptionID(bindType.Code);
                    }
                    else
                    {
                        lblChsConsumptionID.Text = outStorageFCD.GetNewMdcChsConsumptionID(bindType.Code);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 出库按钮执行（药品，中药）
        /// </summary>
        private void btnOutStorage_Click(object sender, EventArgs e)
        {
            // Sending an order out needs a selected type and a confirmation. After that it works
            // only on the current tab, and an empty grid saves nothing.
            try
            {
                error.Clear();
                if (cboOutStorageType.SelectedItem == null)
                {
                    error.SetError(this.cboOutStorageType, "未选择出库类型！");
                    return;
                }
                if (MessageBox.Show("是否确定全部出库？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                // The inbound-date label is visible only when the batch constructor opened the
                // form, so only that form sends stock out by batch.
                if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                    if (dgvSellList.RowCount > 0)
                    {
                        if (lblInStorageDate.Visible)
                        {
                            MdcBatchPay();
                        }
                        else
                        {
                            MdcPay();
                        }
                        // The staged rows are deleted only after every save step has returned. An
                        // exception part way through leaves them in place.
                        outStorageFCD.Delete();
                    }
                }
                else
                {
                    if (dgvSellChsList.RowCount > 0)
                    {
                        if (lblInChsStorageDate.Visible)
                        {
                            MdcBatchChsPay();
                        }
                        else
                        {
                            MdcChsPay();
                        }
                        outStorageFCD.DeleteChs();
                    }
                }
                // 重置出库类型
                cboOutStorageType_SelectedIndexChanged(null, null);
                // A new consumption number has been drawn above, and the grid is empty, so cancel
                // is disabled until a row is added again.
                btnCancel.Enabled = false;
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset and a progress of 100 is sent on before the message, so any
                // listener watching progress sees the work end.
                this.Cursor = Cursors.Default;
                Completing(100);
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 出库药品页切换（药品，中药）
        /// </summary>
        private void tabSellMdc_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each switch points selectOutStoragePermission at the new tab's set before
                // CheckRolePermission reads it. It then applies that tab's maintenance-button
                // check and reloads the tab's staged rows into a cleared grid.
                if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                    if (dgvSellList.RowCount < 1)
                    {
                        btnCancel.Enabled = false;
                    }
                    selectOutStoragePermission = outStoragePermission;
                    CheckRolePermission();
                    CheckPermission();
                    LoadOutMdcStorage();
                }
                else
                {
                    if (dgvSellChsList.RowCount < 1)
                    {
                        btnCancel.Enabled = false;
                    }
                    selectOutStoragePermission = outChsStoragePermission;
                    CheckRolePermission();
                    CheckChsPermission();
                    LoadOutMdcChsStorage();
                }
                // The counterpart list and the consumption number are refreshed for the tab that
                // is now selected.
                SetConnectShop();
                cboOutStorageType_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// 取消按钮（药品，中药）
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when the current grid is empty. Otherwise, after a Yes, the page
                // is cleared and its staged rows are deleted, so the order cannot come back on
                // reload.
                error.Clear();
                if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                    if (dgvSellList.RowCount == 0)
                    {
                        return;
                    }
                }
                else
                {
                    if (dgvSellChsList.RowCount == 0)
                    {
                        return;
                    }

                }
                if (MessageBox.Show("是否取消该次出库？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                    Clear();
                    outStorageFCD.Delete();
                }
                else
                {
                    ClearChs();
                    outStorageFCD.DeleteChs();
                }
                btnCancel.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 搜索按钮（药品，中药）
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // The find form is modal and gets true for the western page. Its progress is
                // passed on through Completing.
                if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                    FindOutStorageFrm frm = new FindOutStorageFrm(true, mdcRoomPerm);
                    frm.Completed += new FindOutStorageFrm.CompleteHandler(Completing);
                    frm.ShowDialog();
                    // A form shown with ShowDialog is only hidden when it closes, so it is
                    // disposed explicitly here.
                    frm.Dispose();

                }
                else
                {
                    FindOutStorageFrm frm = new FindOutStorageFrm(false, mdcRoomPerm);
                    frm.Completed += new FindOutStorageFrm.CompleteHandler(Completing);
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 出库类型（药品，中药）
        /// </summary>
        private void btnOutStorageType_Click(object sender, EventArgs e)
        {
            try
            {
                // The type editor is modal. The list is reloaded after it closes, and the reload
                // clears the current type selection.
                BaseInfoFrm baseInfoFrm = new BaseInfoFrm(true, "出库类型");
                baseInfoFrm.ShowDialog();
                SetOutStorageType();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 往来单位设置（药品，中药）
        /// </summary>
        private void btnConnectShop_Click(object sender, EventArgs e)
        {
            try
            {
                // The counterpart editor gets true on the western page and false on the Chinese
                // page. The list is then reloaded for the current tab.
                if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                    BaseInfoFrm baseInfoFrm = new BaseInfoFrm(true, "往来单位");
                    baseInfoFrm.ShowDialog();
                }
                else
                {
                    BaseInfoFrm baseInfoFrm = new BaseInfoFrm(false, "往来单位");
                    baseInfoFrm.ShowDialog();
                }

                SetConnectShop();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 药品出库删除键处理
        /// </summary>
        private void dgvSellList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The grid itself does not allow deleting rows, so the Delete key is handled here.
                // The staged row is removed by barcode, then the grid row, and ReCompute renumbers
                // the remaining rows.
                if (e.KeyData == Keys.Delete)
                {
                    nebCount.Text = "";
                    txtProductionFactory.Text = "";
                    txtLicenseTitle.Text = "";

                    // 删除临时数据
                    string barCode = dgvSellList.SelectedRows[0].Cells["BarCode"].Value.ToString();
                    // The barcode is read from the row before the row is removed, and the staged
                    // row is deleted first.
                    outStorageFCD.Delete(barCode);
                    dgvSellList.Rows.Remove(dgvSellList.SelectedRows[0]);
                    ReCompute();
                    // Cancel is disabled once the last row is gone. With no row selected,
                    // SelectedRows[0] throws and the catch shows the message.
                    if (dgvSellList.RowCount < 1)
                    {
                        btnCancel.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 中药出库删除键处理
        /// </summary>
        private void dgvSellChsList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // This is the same delete for the Chinese grid, keyed by ChsMdcID.
                if (e.KeyData == Keys.Delete)
                {
                    txtProductionArea.Text = "";
                    txtChsStandards.Text = "";
                    txtCount.Text = "";
                    string id = dgvSellChsList.SelectedRows[0].Cells["ChsMdcID"].Value.ToString();
                    outStorageFCD.DeleteChs(id);
                    dgvSellChsList.Rows.Remove(dgvSellChsList.SelectedRows[0]);
                    ReChsCompute();
                    if (dgvSellChsList.RowCount < 1)
                    {
                        btnCancel.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 打印报表（药品，中药）
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            try
            {
                // A report needs a selected out type. It passes the current page's consumption
                // number, the type text and the counterpart text to ReportTemplate.
                error.Clear();
                if (cboOutStorageType.SelectedItem == null)
                {
                    error.SetError(cboOutStorageType, "未选择出库类型！");
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                    ReportTemplate.OutMdcStorageReport(BRIMETEC_PaperSize.Ct, lblConsumptionID.Text, cboOutStorageType.Text, cboConnectShop.Text);
                }
                else
                {
                    ReportTemplate.OutMdcChsStorageReport(BRIMETEC_PaperSize.Ct, lblChsConsumptionID.Text, cboOutStorageType.Text, cboConnectShop.Text);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After an error the message comes before the closing progress of 100. The out
                // button does these two steps in the reverse order.
                Completing(100);
            }
        }

        /// <summary>
        /// 修改金额和出库数量
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">数据对象</param>
        private void txtOutPrice_Validating(object sender, CancelEventArgs e)
        {
            // This runs when focus leaves the out-price box. Both the count box and the price box
            // are written into the selected row and the staged row, and then the totals are
            // recomputed.
            try
            {
                // 修改出库、挂号表出库数量
                if (dgvSellList.SelectedRows.Count > 0)
                {
                    dgvSellList.SelectedRows[0].Cells["SellCount"].Value = nebSellCount.Text;
                    dgvSellList.SelectedRows[0].Cells["OutPrice"].Value = txtOutPrice.Text;
                    string barCode = dgvSellList.SelectedRows[0].Cells["BarCode"].Value.ToString();
                    // Non-numeric text in either box throws here. The catch shows the message
                    // without cancelling, and the row may already hold the unparsed text.
                    int number = int.Parse(nebSellCount.Text);
                    float price = float.Parse(txtOutPrice.Text);
                    outStorageFCD.Update(barCode, price, number);
                    ReCompute();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 修改金额和出库数量
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">数据对象</param>
        private void txtChsOutPrice_Validating(object sender, CancelEventArgs e)
        {
            // This is the Chinese version. Count and price go from the boxes into the selected row
            // and the staged row, and ReChsCompute follows.
            try
            {
                // 修改出库、挂号表出库数量
                if (dgvSellChsList.SelectedRows.Count > 0)
                {
                    dgvSellChsList.SelectedRows[0].Cells["SellCount"].Value = txtSellCount.Text;
                    dgvSellChsList.SelectedRows[0].Cells["OutPrice"].Value = txtChsOutPrice.Text;
                    string id = dgvSellChsList.SelectedRows[0].Cells["ChsMdcID"].Value.ToString();
                    int number = int.Parse(txtSellCount.Text);
                    float price = float.Parse(txtChsOutPrice.Text);
                    outStorageFCD.UpdateChs(id, price, number);
                    ReChsCompute();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 数量回车事件
        /// </summary>
        private void txtOutPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter returns focus to ctrlFoucs, which raises this box's Validating and saves the
            // price.
            if (e.KeyCode == Keys.Enter)
            {
                ctrlFoucs.Focus();
            }
        }


        /// <summary>
        /// 数量回车事件
        /// </summary>
        private void txtChsOutPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the pinyin box, which raises Validating and saves the Chinese
            // out price.
            if (e.KeyCode == Keys.Enter)
            {
                txtChsCode.Focus();
            }
        }
    }
}
