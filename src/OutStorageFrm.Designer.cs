namespace CalmeVik.BRIMETEC.Windows.OutStorage
{
    partial class OutStorageFrm
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            CalmeVik.BRIMETEC.Windows.Report.ReportTemplate.Completed -= new CalmeVik.BRIMETEC.Windows.Report.ReportTemplate.CompleteHandler(Completing);
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutStorageFrm));
            this.tabSellMdc = new System.Windows.Forms.TabControl();
            this.tabMdcPage = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.dgvSellList = new System.Windows.Forms.DataGridView();
            this.panel7 = new System.Windows.Forms.Panel();
            this.nebCost = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebAllSum = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblCost = new System.Windows.Forms.Label();
            this.lblAllSum = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtPrice = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.cboChsCode = new System.Windows.Forms.ComboBox();
            this.dtpInStorage = new System.Windows.Forms.DateTimePicker();
            this.lblInStorageDate = new System.Windows.Forms.Label();
            this.txtOutPrice = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.txtBarCode = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.nebSellCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblInPrice = new System.Windows.Forms.Label();
            this.lblOutPrice = new System.Windows.Forms.Label();
            this.lblConsumptionID = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtStandards = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.label14 = new System.Windows.Forms.Label();
            this.txtLicenseTitle = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.txtProductionFactory = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblProductionFactory = new System.Windows.Forms.Label();
            this.lblLicenseTitle = new System.Windows.Forms.Label();
            this.nebCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblMdcChsCode = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.tabMdcChsPage = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.dgvSellChsList = new System.Windows.Forms.DataGridView();
            this.panel12 = new System.Windows.Forms.Panel();
            this.nebChsCost = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebChsAllSum = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblPayChsSum = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.dtpInChsStorage = new System.Windows.Forms.DateTimePicker();
            this.lblInChsStorageDate = new System.Windows.Forms.Label();
            this.txtChsCode = new System.Windows.Forms.ComboBox();
            this.txtChsOutPrice = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.txtChsID = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.txtSellCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.txtChsInPrice = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblChsOutPrice = new System.Windows.Forms.Label();
            this.lblChsInPrice = new System.Windows.Forms.Label();
            this.lblChsUnit = new System.Windows.Forms.Label();
            this.txtChsStandards = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblChsConsumptionID = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblStandards = new System.Windows.Forms.Label();
            this.txtProductionArea = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblChsCode = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblChsID = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblConnectShop = new System.Windows.Forms.Label();
            this.lblOutStorageType = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnReport = new System.Windows.Forms.Button();
            this.imlTreeNode = new System.Windows.Forms.ImageList(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnConnectShop = new System.Windows.Forms.Button();
            this.btnOutStorageType = new System.Windows.Forms.Button();
            this.cboOutStorageType = new System.Windows.Forms.ComboBox();
            this.cboConnectShop = new System.Windows.Forms.ComboBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOutStorage = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabSellMdc.SuspendLayout();
            this.tabMdcPage.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellList)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabMdcChsPage.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellChsList)).BeginInit();
            this.panel12.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.SuspendLayout();
            // 
            // tabSellMdc
            // 
            this.tabSellMdc.Controls.Add(this.tabMdcPage);
            this.tabSellMdc.Controls.Add(this.tabMdcChsPage);
            this.tabSellMdc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSellMdc.Location = new System.Drawing.Point(0, 0);
            this.tabSellMdc.Name = "tabSellMdc";
            this.tabSellMdc.SelectedIndex = 0;
            this.tabSellMdc.Size = new System.Drawing.Size(656, 391);
            this.tabSellMdc.TabIndex = 13;
            this.tabSellMdc.SelectedIndexChanged += new System.EventHandler(this.tabSellMdc_SelectedIndexChanged);
            // 
            // tabMdcPage
            // 
            this.tabMdcPage.Controls.Add(this.panel5);
            this.tabMdcPage.ImageIndex = 8;
            this.tabMdcPage.Location = new System.Drawing.Point(4, 21);
            this.tabMdcPage.Name = "tabMdcPage";
            this.tabMdcPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabMdcPage.Size = new System.Drawing.Size(648, 366);
            this.tabMdcPage.TabIndex = 0;
            this.tabMdcPage.Text = "药品";
            this.tabMdcPage.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Controls.Add(this.panel4);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(642, 360);
            this.panel5.TabIndex = 19;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel8);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 184);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(642, 176);
            this.panel6.TabIndex = 19;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.dgvSellList);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(642, 133);
            this.panel8.TabIndex = 6;
            // 
            // dgvSellList
            // 
            this.dgvSellList.AllowUserToAddRows = false;
            this.dgvSellList.AllowUserToDeleteRows = false;
            this.dgvSellList.BackgroundColor = System.Drawing.Color.White;
            this.dgvSellList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSellList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSellList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSellList.Location = new System.Drawing.Point(0, 0);
            this.dgvSellList.MultiSelect = false;
            this.dgvSellList.Name = "dgvSellList";
            this.dgvSellList.ReadOnly = true;
            this.dgvSellList.RowTemplate.Height = 23;
            this.dgvSellList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSellList.Size = new System.Drawing.Size(642, 133);
            this.dgvSellList.TabIndex = 4;
            this.dgvSellList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSellList_KeyDown);
            this.dgvSellList.SelectionChanged += new System.EventHandler(this.dgvSellList_SelectionChanged);
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel7.Controls.Add(this.nebCost);
            this.panel7.Controls.Add(this.nebAllSum);
            this.panel7.Controls.Add(this.lblCost);
            this.panel7.Controls.Add(this.lblAllSum);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 133);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(642, 43);
            this.panel7.TabIndex = 5;
            // 
            // nebCost
            // 
            this.nebCost.DecimalLength = 2;
            this.nebCost.FoucDownContrl = null;
            this.nebCost.FoucEnterContrl = null;
            this.nebCost.FoucLeftContrl = null;
            this.nebCost.FoucRightContrl = null;
            this.nebCost.FoucUpContrl = null;
            this.nebCost.Location = new System.Drawing.Point(403, 15);
            this.nebCost.Name = "nebCost";
            this.nebCost.ReadOnly = true;
            this.nebCost.Size = new System.Drawing.Size(100, 21);
            this.nebCost.TabIndex = 8;
            this.nebCost.Text = "0.00";
            this.nebCost.Visible = false;
            // 
            // nebAllSum
            // 
            this.nebAllSum.DecimalLength = 2;
            this.nebAllSum.FoucDownContrl = null;
            this.nebAllSum.FoucEnterContrl = null;
            this.nebAllSum.FoucLeftContrl = null;
            this.nebAllSum.FoucRightContrl = null;
            this.nebAllSum.FoucUpContrl = null;
            this.nebAllSum.Location = new System.Drawing.Point(235, 15);
            this.nebAllSum.Name = "nebAllSum";
            this.nebAllSum.ReadOnly = true;
            this.nebAllSum.Size = new System.Drawing.Size(100, 21);
            this.nebAllSum.TabIndex = 7;
            this.nebAllSum.Text = "0.00";
            // 
            // lblCost
            // 
            this.lblCost.AutoSize = true;
            this.lblCost.Location = new System.Drawing.Point(368, 23);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(29, 12);
            this.lblCost.TabIndex = 3;
            this.lblCost.Text = "成本";
            this.lblCost.Visible = false;
            // 
            // lblAllSum
            // 
            this.lblAllSum.AutoSize = true;
            this.lblAllSum.Location = new System.Drawing.Point(200, 23);
            this.lblAllSum.Name = "lblAllSum";
            this.lblAllSum.Size = new System.Drawing.Size(29, 12);
            this.lblAllSum.TabIndex = 0;
            this.lblAllSum.Text = "合计";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.txtPrice);
            this.panel4.Controls.Add(this.cboChsCode);
            this.panel4.Controls.Add(this.dtpInStorage);
            this.panel4.Controls.Add(this.lblInStorageDate);
            this.panel4.Controls.Add(this.txtOutPrice);
            this.panel4.Controls.Add(this.lblInPrice);
            this.panel4.Controls.Add(this.lblOutPrice);
            this.panel4.Controls.Add(this.lblConsumptionID);
            this.panel4.Controls.Add(this.label16);
            this.panel4.Controls.Add(this.lblUnit);
            this.panel4.Controls.Add(this.txtStandards);
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.txtLicenseTitle);
            this.panel4.Controls.Add(this.txtProductionFactory);
            this.panel4.Controls.Add(this.lblProductionFactory);
            this.panel4.Controls.Add(this.lblLicenseTitle);
            this.panel4.Controls.Add(this.txtBarCode);
            this.panel4.Controls.Add(this.nebCount);
            this.panel4.Controls.Add(this.lblMdcChsCode);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.lblBarCode);
            this.panel4.Controls.Add(this.nebSellCount);
            this.panel4.Controls.Add(this.lblCount);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(642, 184);
            this.panel4.TabIndex = 18;
            // 
            // txtPrice
            // 
            this.txtPrice.DecimalLength = 2;
            this.txtPrice.Enabled = false;
            this.txtPrice.FoucDownContrl = null;
            this.txtPrice.FoucEnterContrl = null;
            this.txtPrice.FoucLeftContrl = null;
            this.txtPrice.FoucRightContrl = null;
            this.txtPrice.FoucUpContrl = null;
            this.txtPrice.Location = new System.Drawing.Point(61, 94);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(100, 21);
            this.txtPrice.TabIndex = 52;
            this.txtPrice.Text = "0.00";
            // 
            // cboChsCode
            // 
            this.cboChsCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cboChsCode.FormattingEnabled = true;
            this.cboChsCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboChsCode.Location = new System.Drawing.Point(300, 38);
            this.cboChsCode.Name = "cboChsCode";
            this.cboChsCode.Size = new System.Drawing.Size(100, 20);
            this.cboChsCode.TabIndex = 51;
            this.cboChsCode.Leave += new System.EventHandler(this.cboChsCode_Leave);
            this.cboChsCode.SelectedIndexChanged += new System.EventHandler(this.cboChsCode_SelectedIndexChanged);
            this.cboChsCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboChsCode_KeyPress);
            this.cboChsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboChsCode_KeyDown);
            this.cboChsCode.Click += new System.EventHandler(this.cboChsCode_Click);
            // 
            // dtpInStorage
            // 
            this.dtpInStorage.CustomFormat = "yyyy-MM-dd";
            this.dtpInStorage.Enabled = false;
            this.dtpInStorage.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpInStorage.Location = new System.Drawing.Point(300, 148);
            this.dtpInStorage.Name = "dtpInStorage";
            this.dtpInStorage.Size = new System.Drawing.Size(103, 21);
            this.dtpInStorage.TabIndex = 48;
            this.dtpInStorage.Visible = false;
            // 
            // lblInStorageDate
            // 
            this.lblInStorageDate.AutoSize = true;
            this.lblInStorageDate.Location = new System.Drawing.Point(246, 152);
            this.lblInStorageDate.Name = "lblInStorageDate";
            this.lblInStorageDate.Size = new System.Drawing.Size(53, 12);
            this.lblInStorageDate.TabIndex = 47;
            this.lblInStorageDate.Text = "入库时间";
            this.lblInStorageDate.Visible = false;
            // 
            // txtOutPrice
            // 
            this.txtOutPrice.DecimalLength = 2;
            this.txtOutPrice.Enabled = false;
            this.txtOutPrice.FoucDownContrl = this.txtBarCode;
            this.txtOutPrice.FoucEnterContrl = null;
            this.txtOutPrice.FoucLeftContrl = this.txtBarCode;
            this.txtOutPrice.FoucRightContrl = null;
            this.txtOutPrice.FoucUpContrl = this.nebSellCount;
            this.txtOutPrice.Location = new System.Drawing.Point(300, 94);
            this.txtOutPrice.Name = "txtOutPrice";
            this.txtOutPrice.Size = new System.Drawing.Size(100, 21);
            this.txtOutPrice.TabIndex = 46;
            this.txtOutPrice.Text = "0.00";
            this.txtOutPrice.Validating += new System.ComponentModel.CancelEventHandler(this.txtOutPrice_Validating);
            this.txtOutPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOutPrice_KeyDown);
            // 
            // txtBarCode
            // 
            this.txtBarCode.FoucDownContrl = null;
            this.txtBarCode.FoucEnterContrl = null;
            this.txtBarCode.FoucLeftContrl = null;
            this.txtBarCode.FoucRightContrl = this.cboChsCode;
            this.txtBarCode.FoucUpContrl = null;
            this.txtBarCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBarCode.Location = new System.Drawing.Point(61, 39);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(100, 21);
            this.txtBarCode.TabIndex = 25;
            this.txtBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarCode_KeyDown);
            // 
            // nebSellCount
            // 
            this.nebSellCount.Enabled = false;
            this.nebSellCount.FoucDownContrl = this.txtOutPrice;
            this.nebSellCount.FoucEnterContrl = null;
            this.nebSellCount.FoucLeftContrl = null;
            this.nebSellCount.FoucRightContrl = null;
            this.nebSellCount.FoucUpContrl = this.cboChsCode;
            this.nebSellCount.Location = new System.Drawing.Point(300, 64);
            this.nebSellCount.Name = "nebSellCount";
            this.nebSellCount.Size = new System.Drawing.Size(100, 21);
            this.nebSellCount.TabIndex = 29;
            this.nebSellCount.Validating += new System.ComponentModel.CancelEventHandler(this.nebSellCount_Validating);
            this.nebSellCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebSellCount_KeyDown);
            // 
            // lblInPrice
            // 
            this.lblInPrice.AutoSize = true;
            this.lblInPrice.Location = new System.Drawing.Point(7, 94);
            this.lblInPrice.Name = "lblInPrice";
            this.lblInPrice.Size = new System.Drawing.Size(29, 12);
            this.lblInPrice.TabIndex = 43;
            this.lblInPrice.Text = "进价";
            // 
            // lblOutPrice
            // 
            this.lblOutPrice.AutoSize = true;
            this.lblOutPrice.Location = new System.Drawing.Point(244, 94);
            this.lblOutPrice.Name = "lblOutPrice";
            this.lblOutPrice.Size = new System.Drawing.Size(53, 12);
            this.lblOutPrice.TabIndex = 41;
            this.lblOutPrice.Text = "出库单价";
            // 
            // lblConsumptionID
            // 
            this.lblConsumptionID.AutoSize = true;
            this.lblConsumptionID.ForeColor = System.Drawing.Color.Navy;
            this.lblConsumptionID.Location = new System.Drawing.Point(66, 18);
            this.lblConsumptionID.Name = "lblConsumptionID";
            this.lblConsumptionID.Size = new System.Drawing.Size(89, 12);
            this.lblConsumptionID.TabIndex = 5;
            this.lblConsumptionID.Text = "CX010903180001";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 4;
            this.label16.Text = "出库单号";
            // 
            // lblUnit
            // 
            this.lblUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUnit.Location = new System.Drawing.Point(167, 67);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(40, 21);
            this.lblUnit.TabIndex = 39;
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtStandards
            // 
            this.txtStandards.Enabled = false;
            this.txtStandards.FoucDownContrl = null;
            this.txtStandards.FoucEnterContrl = null;
            this.txtStandards.FoucLeftContrl = null;
            this.txtStandards.FoucRightContrl = null;
            this.txtStandards.FoucUpContrl = null;
            this.txtStandards.Location = new System.Drawing.Point(300, 121);
            this.txtStandards.Name = "txtStandards";
            this.txtStandards.Size = new System.Drawing.Size(100, 21);
            this.txtStandards.TabIndex = 38;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(246, 124);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 37;
            this.label14.Text = "规格";
            // 
            // txtLicenseTitle
            // 
            this.txtLicenseTitle.Enabled = false;
            this.txtLicenseTitle.FoucDownContrl = null;
            this.txtLicenseTitle.FoucEnterContrl = null;
            this.txtLicenseTitle.FoucLeftContrl = null;
            this.txtLicenseTitle.FoucRightContrl = null;
            this.txtLicenseTitle.FoucUpContrl = null;
            this.txtLicenseTitle.Location = new System.Drawing.Point(61, 148);
            this.txtLicenseTitle.Name = "txtLicenseTitle";
            this.txtLicenseTitle.Size = new System.Drawing.Size(100, 21);
            this.txtLicenseTitle.TabIndex = 35;
            // 
            // txtProductionFactory
            // 
            this.txtProductionFactory.Enabled = false;
            this.txtProductionFactory.FoucDownContrl = null;
            this.txtProductionFactory.FoucEnterContrl = null;
            this.txtProductionFactory.FoucLeftContrl = null;
            this.txtProductionFactory.FoucRightContrl = null;
            this.txtProductionFactory.FoucUpContrl = null;
            this.txtProductionFactory.Location = new System.Drawing.Point(61, 121);
            this.txtProductionFactory.Name = "txtProductionFactory";
            this.txtProductionFactory.Size = new System.Drawing.Size(100, 21);
            this.txtProductionFactory.TabIndex = 34;
            // 
            // lblProductionFactory
            // 
            this.lblProductionFactory.AutoSize = true;
            this.lblProductionFactory.Location = new System.Drawing.Point(6, 123);
            this.lblProductionFactory.Name = "lblProductionFactory";
            this.lblProductionFactory.Size = new System.Drawing.Size(53, 12);
            this.lblProductionFactory.TabIndex = 26;
            this.lblProductionFactory.Text = "生产厂商";
            // 
            // lblLicenseTitle
            // 
            this.lblLicenseTitle.AutoSize = true;
            this.lblLicenseTitle.Location = new System.Drawing.Point(7, 148);
            this.lblLicenseTitle.Name = "lblLicenseTitle";
            this.lblLicenseTitle.Size = new System.Drawing.Size(53, 12);
            this.lblLicenseTitle.TabIndex = 27;
            this.lblLicenseTitle.Text = "批准文号";
            // 
            // nebCount
            // 
            this.nebCount.Enabled = false;
            this.nebCount.FoucDownContrl = null;
            this.nebCount.FoucEnterContrl = null;
            this.nebCount.FoucLeftContrl = null;
            this.nebCount.FoucRightContrl = null;
            this.nebCount.FoucUpContrl = null;
            this.nebCount.Location = new System.Drawing.Point(61, 67);
            this.nebCount.Name = "nebCount";
            this.nebCount.Size = new System.Drawing.Size(100, 21);
            this.nebCount.TabIndex = 33;
            // 
            // lblMdcChsCode
            // 
            this.lblMdcChsCode.AutoSize = true;
            this.lblMdcChsCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMdcChsCode.ForeColor = System.Drawing.Color.Navy;
            this.lblMdcChsCode.Location = new System.Drawing.Point(220, 42);
            this.lblMdcChsCode.Name = "lblMdcChsCode";
            this.lblMdcChsCode.Size = new System.Drawing.Size(83, 12);
            this.lblMdcChsCode.TabIndex = 24;
            this.lblMdcChsCode.Text = "输入拼音码：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 31;
            this.label4.Text = "当前库存";
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.ForeColor = System.Drawing.Color.Navy;
            this.lblBarCode.Location = new System.Drawing.Point(5, 42);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(57, 12);
            this.lblBarCode.TabIndex = 23;
            this.lblBarCode.Text = "条形码：";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(245, 67);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(53, 12);
            this.lblCount.TabIndex = 28;
            this.lblCount.Text = "出库数量";
            // 
            // tabMdcChsPage
            // 
            this.tabMdcChsPage.Controls.Add(this.panel9);
            this.tabMdcChsPage.ImageIndex = 10;
            this.tabMdcChsPage.Location = new System.Drawing.Point(4, 21);
            this.tabMdcChsPage.Name = "tabMdcChsPage";
            this.tabMdcChsPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabMdcChsPage.Size = new System.Drawing.Size(648, 366);
            this.tabMdcChsPage.TabIndex = 1;
            this.tabMdcChsPage.Text = "中药";
            this.tabMdcChsPage.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panel13);
            this.panel9.Controls.Add(this.panel12);
            this.panel9.Controls.Add(this.panel10);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(3, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(642, 360);
            this.panel9.TabIndex = 0;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.dgvSellChsList);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(0, 174);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(642, 143);
            this.panel13.TabIndex = 23;
            // 
            // dgvSellChsList
            // 
            this.dgvSellChsList.AllowUserToAddRows = false;
            this.dgvSellChsList.AllowUserToDeleteRows = false;
            this.dgvSellChsList.BackgroundColor = System.Drawing.Color.White;
            this.dgvSellChsList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSellChsList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSellChsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSellChsList.Location = new System.Drawing.Point(0, 0);
            this.dgvSellChsList.MultiSelect = false;
            this.dgvSellChsList.Name = "dgvSellChsList";
            this.dgvSellChsList.ReadOnly = true;
            this.dgvSellChsList.RowTemplate.Height = 23;
            this.dgvSellChsList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSellChsList.Size = new System.Drawing.Size(642, 143);
            this.dgvSellChsList.TabIndex = 21;
            this.dgvSellChsList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSellChsList_KeyDown);
            this.dgvSellChsList.SelectionChanged += new System.EventHandler(this.dgvSellChsList_SelectionChanged);
            // 
            // panel12
            // 
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel12.Controls.Add(this.nebChsCost);
            this.panel12.Controls.Add(this.nebChsAllSum);
            this.panel12.Controls.Add(this.lblPayChsSum);
            this.panel12.Controls.Add(this.label1);
            this.panel12.Controls.Add(this.label11);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel12.Location = new System.Drawing.Point(0, 317);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(642, 43);
            this.panel12.TabIndex = 22;
            // 
            // nebChsCost
            // 
            this.nebChsCost.DecimalLength = 4;
            this.nebChsCost.FoucDownContrl = null;
            this.nebChsCost.FoucEnterContrl = null;
            this.nebChsCost.FoucLeftContrl = null;
            this.nebChsCost.FoucRightContrl = null;
            this.nebChsCost.FoucUpContrl = null;
            this.nebChsCost.Location = new System.Drawing.Point(386, 17);
            this.nebChsCost.Name = "nebChsCost";
            this.nebChsCost.ReadOnly = true;
            this.nebChsCost.Size = new System.Drawing.Size(100, 21);
            this.nebChsCost.TabIndex = 12;
            this.nebChsCost.Text = "0.0000";
            this.nebChsCost.Visible = false;
            // 
            // nebChsAllSum
            // 
            this.nebChsAllSum.DecimalLength = 4;
            this.nebChsAllSum.FoucDownContrl = null;
            this.nebChsAllSum.FoucEnterContrl = null;
            this.nebChsAllSum.FoucLeftContrl = null;
            this.nebChsAllSum.FoucRightContrl = null;
            this.nebChsAllSum.FoucUpContrl = null;
            this.nebChsAllSum.Location = new System.Drawing.Point(235, 17);
            this.nebChsAllSum.Name = "nebChsAllSum";
            this.nebChsAllSum.ReadOnly = true;
            this.nebChsAllSum.Size = new System.Drawing.Size(100, 21);
            this.nebChsAllSum.TabIndex = 11;
            this.nebChsAllSum.Text = "0.0000";
            // 
            // lblPayChsSum
            // 
            this.lblPayChsSum.AutoSize = true;
            this.lblPayChsSum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPayChsSum.ForeColor = System.Drawing.Color.Navy;
            this.lblPayChsSum.Location = new System.Drawing.Point(281, 23);
            this.lblPayChsSum.Name = "lblPayChsSum";
            this.lblPayChsSum.Size = new System.Drawing.Size(44, 12);
            this.lblPayChsSum.TabIndex = 10;
            this.lblPayChsSum.Text = "累计：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(351, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "成本";
            this.label1.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(200, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 4;
            this.label11.Text = "合计";
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel10.Controls.Add(this.dtpInChsStorage);
            this.panel10.Controls.Add(this.lblInChsStorageDate);
            this.panel10.Controls.Add(this.txtChsCode);
            this.panel10.Controls.Add(this.txtChsOutPrice);
            this.panel10.Controls.Add(this.txtChsInPrice);
            this.panel10.Controls.Add(this.lblChsOutPrice);
            this.panel10.Controls.Add(this.lblChsInPrice);
            this.panel10.Controls.Add(this.lblChsUnit);
            this.panel10.Controls.Add(this.txtChsStandards);
            this.panel10.Controls.Add(this.lblChsConsumptionID);
            this.panel10.Controls.Add(this.label17);
            this.panel10.Controls.Add(this.lblStandards);
            this.panel10.Controls.Add(this.txtProductionArea);
            this.panel10.Controls.Add(this.label3);
            this.panel10.Controls.Add(this.txtChsID);
            this.panel10.Controls.Add(this.txtCount);
            this.panel10.Controls.Add(this.lblChsCode);
            this.panel10.Controls.Add(this.label13);
            this.panel10.Controls.Add(this.lblChsID);
            this.panel10.Controls.Add(this.txtSellCount);
            this.panel10.Controls.Add(this.label15);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(642, 174);
            this.panel10.TabIndex = 19;
            // 
            // dtpInChsStorage
            // 
            this.dtpInChsStorage.CustomFormat = "yyyy-MM-dd";
            this.dtpInChsStorage.Enabled = false;
            this.dtpInChsStorage.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpInChsStorage.Location = new System.Drawing.Point(71, 148);
            this.dtpInChsStorage.Name = "dtpInChsStorage";
            this.dtpInChsStorage.Size = new System.Drawing.Size(100, 21);
            this.dtpInChsStorage.TabIndex = 53;
            this.dtpInChsStorage.Visible = false;
            // 
            // lblInChsStorageDate
            // 
            this.lblInChsStorageDate.AutoSize = true;
            this.lblInChsStorageDate.Location = new System.Drawing.Point(7, 152);
            this.lblInChsStorageDate.Name = "lblInChsStorageDate";
            this.lblInChsStorageDate.Size = new System.Drawing.Size(53, 12);
            this.lblInChsStorageDate.TabIndex = 52;
            this.lblInChsStorageDate.Text = "入库时间";
            this.lblInChsStorageDate.Visible = false;
            // 
            // txtChsCode
            // 
            this.txtChsCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.txtChsCode.FormattingEnabled = true;
            this.txtChsCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtChsCode.Location = new System.Drawing.Point(298, 36);
            this.txtChsCode.Name = "txtChsCode";
            this.txtChsCode.Size = new System.Drawing.Size(100, 20);
            this.txtChsCode.TabIndex = 51;
            this.txtChsCode.Leave += new System.EventHandler(this.txtChsCode_Leave);
            this.txtChsCode.SelectedIndexChanged += new System.EventHandler(this.txtChsCode_SelectedIndexChanged);
            this.txtChsCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChsCode_KeyPress);
            this.txtChsCode.TextChanged += new System.EventHandler(this.txtChsCode_TextChanged);
            this.txtChsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChsCode_KeyDown);
            this.txtChsCode.Click += new System.EventHandler(this.txtChsCode_Click);
            // 
            // txtChsOutPrice
            // 
            this.txtChsOutPrice.DecimalLength = 4;
            this.txtChsOutPrice.Enabled = false;
            this.txtChsOutPrice.FoucDownContrl = this.txtChsCode;
            this.txtChsOutPrice.FoucEnterContrl = null;
            this.txtChsOutPrice.FoucLeftContrl = this.txtChsID;
            this.txtChsOutPrice.FoucRightContrl = null;
            this.txtChsOutPrice.FoucUpContrl = this.txtSellCount;
            this.txtChsOutPrice.Location = new System.Drawing.Point(298, 94);
            this.txtChsOutPrice.Name = "txtChsOutPrice";
            this.txtChsOutPrice.Size = new System.Drawing.Size(100, 21);
            this.txtChsOutPrice.TabIndex = 49;
            this.txtChsOutPrice.Text = "0.0000";
            this.txtChsOutPrice.Validating += new System.ComponentModel.CancelEventHandler(this.txtChsOutPrice_Validating);
            this.txtChsOutPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChsOutPrice_KeyDown);
            // 
            // txtChsID
            // 
            this.txtChsID.FoucDownContrl = null;
            this.txtChsID.FoucEnterContrl = null;
            this.txtChsID.FoucLeftContrl = null;
            this.txtChsID.FoucRightContrl = this.txtChsCode;
            this.txtChsID.FoucUpContrl = null;
            this.txtChsID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtChsID.Location = new System.Drawing.Point(71, 36);
            this.txtChsID.MaxLength = 8;
            this.txtChsID.Name = "txtChsID";
            this.txtChsID.Size = new System.Drawing.Size(100, 21);
            this.txtChsID.TabIndex = 31;
            this.txtChsID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChsID_KeyDown);
            // 
            // txtSellCount
            // 
            this.txtSellCount.Enabled = false;
            this.txtSellCount.FoucDownContrl = this.txtChsOutPrice;
            this.txtSellCount.FoucEnterContrl = null;
            this.txtSellCount.FoucLeftContrl = null;
            this.txtSellCount.FoucRightContrl = null;
            this.txtSellCount.FoucUpContrl = this.txtChsCode;
            this.txtSellCount.Location = new System.Drawing.Point(298, 65);
            this.txtSellCount.Name = "txtSellCount";
            this.txtSellCount.Size = new System.Drawing.Size(100, 21);
            this.txtSellCount.TabIndex = 35;
            this.txtSellCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtSellCount_Validating);
            this.txtSellCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSellCount_KeyDown);
            // 
            // txtChsInPrice
            // 
            this.txtChsInPrice.DecimalLength = 4;
            this.txtChsInPrice.Enabled = false;
            this.txtChsInPrice.FoucDownContrl = null;
            this.txtChsInPrice.FoucEnterContrl = null;
            this.txtChsInPrice.FoucLeftContrl = null;
            this.txtChsInPrice.FoucRightContrl = null;
            this.txtChsInPrice.FoucUpContrl = null;
            this.txtChsInPrice.Location = new System.Drawing.Point(71, 94);
            this.txtChsInPrice.Name = "txtChsInPrice";
            this.txtChsInPrice.Size = new System.Drawing.Size(100, 21);
            this.txtChsInPrice.TabIndex = 48;
            this.txtChsInPrice.Text = "0.0000";
            // 
            // lblChsOutPrice
            // 
            this.lblChsOutPrice.AutoSize = true;
            this.lblChsOutPrice.Location = new System.Drawing.Point(233, 97);
            this.lblChsOutPrice.Name = "lblChsOutPrice";
            this.lblChsOutPrice.Size = new System.Drawing.Size(53, 12);
            this.lblChsOutPrice.TabIndex = 47;
            this.lblChsOutPrice.Text = "出库单价";
            // 
            // lblChsInPrice
            // 
            this.lblChsInPrice.AutoSize = true;
            this.lblChsInPrice.Location = new System.Drawing.Point(9, 93);
            this.lblChsInPrice.Name = "lblChsInPrice";
            this.lblChsInPrice.Size = new System.Drawing.Size(29, 12);
            this.lblChsInPrice.TabIndex = 46;
            this.lblChsInPrice.Text = "进价";
            // 
            // lblChsUnit
            // 
            this.lblChsUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblChsUnit.Location = new System.Drawing.Point(174, 65);
            this.lblChsUnit.Name = "lblChsUnit";
            this.lblChsUnit.Size = new System.Drawing.Size(36, 21);
            this.lblChsUnit.TabIndex = 41;
            this.lblChsUnit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtChsStandards
            // 
            this.txtChsStandards.Enabled = false;
            this.txtChsStandards.FoucDownContrl = null;
            this.txtChsStandards.FoucEnterContrl = null;
            this.txtChsStandards.FoucLeftContrl = null;
            this.txtChsStandards.FoucRightContrl = null;
            this.txtChsStandards.FoucUpContrl = null;
            this.txtChsStandards.Location = new System.Drawing.Point(298, 124);
            this.txtChsStandards.Name = "txtChsStandards";
            this.txtChsStandards.Size = new System.Drawing.Size(100, 21);
            this.txtChsStandards.TabIndex = 40;
            // 
            // lblChsConsumptionID
            // 
            this.lblChsConsumptionID.AutoSize = true;
            this.lblChsConsumptionID.ForeColor = System.Drawing.Color.Navy;
            this.lblChsConsumptionID.Location = new System.Drawing.Point(69, 9);
            this.lblChsConsumptionID.Name = "lblChsConsumptionID";
            this.lblChsConsumptionID.Size = new System.Drawing.Size(89, 12);
            this.lblChsConsumptionID.TabIndex = 9;
            this.lblChsConsumptionID.Text = "CZ010903180001";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "出库单号";
            // 
            // lblStandards
            // 
            this.lblStandards.AutoSize = true;
            this.lblStandards.Location = new System.Drawing.Point(236, 124);
            this.lblStandards.Name = "lblStandards";
            this.lblStandards.Size = new System.Drawing.Size(29, 12);
            this.lblStandards.TabIndex = 39;
            this.lblStandards.Text = "规格";
            // 
            // txtProductionArea
            // 
            this.txtProductionArea.Enabled = false;
            this.txtProductionArea.FoucDownContrl = null;
            this.txtProductionArea.FoucEnterContrl = null;
            this.txtProductionArea.FoucLeftContrl = null;
            this.txtProductionArea.FoucRightContrl = null;
            this.txtProductionArea.FoucUpContrl = null;
            this.txtProductionArea.Location = new System.Drawing.Point(71, 121);
            this.txtProductionArea.Name = "txtProductionArea";
            this.txtProductionArea.Size = new System.Drawing.Size(100, 21);
            this.txtProductionArea.TabIndex = 38;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 32;
            this.label3.Text = "产地";
            // 
            // txtCount
            // 
            this.txtCount.Enabled = false;
            this.txtCount.FoucDownContrl = null;
            this.txtCount.FoucEnterContrl = null;
            this.txtCount.FoucLeftContrl = null;
            this.txtCount.FoucRightContrl = null;
            this.txtCount.FoucUpContrl = null;
            this.txtCount.Location = new System.Drawing.Point(71, 65);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(100, 21);
            this.txtCount.TabIndex = 37;
            // 
            // lblChsCode
            // 
            this.lblChsCode.AutoSize = true;
            this.lblChsCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChsCode.ForeColor = System.Drawing.Color.Navy;
            this.lblChsCode.Location = new System.Drawing.Point(219, 39);
            this.lblChsCode.Name = "lblChsCode";
            this.lblChsCode.Size = new System.Drawing.Size(83, 12);
            this.lblChsCode.TabIndex = 30;
            this.lblChsCode.Text = "输入拼音码：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 68);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 36;
            this.label13.Text = "当前库存";
            // 
            // lblChsID
            // 
            this.lblChsID.AutoSize = true;
            this.lblChsID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChsID.ForeColor = System.Drawing.Color.Navy;
            this.lblChsID.Location = new System.Drawing.Point(9, 39);
            this.lblChsID.Name = "lblChsID";
            this.lblChsID.Size = new System.Drawing.Size(58, 12);
            this.lblChsID.TabIndex = 29;
            this.lblChsID.Text = "中药ID：";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(234, 68);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 34;
            this.label15.Text = "出库数量";
            // 
            // lblConnectShop
            // 
            this.lblConnectShop.AutoSize = true;
            this.lblConnectShop.Location = new System.Drawing.Point(221, 16);
            this.lblConnectShop.Name = "lblConnectShop";
            this.lblConnectShop.Size = new System.Drawing.Size(53, 12);
            this.lblConnectShop.TabIndex = 42;
            this.lblConnectShop.Text = "往来单位";
            // 
            // lblOutStorageType
            // 
            this.lblOutStorageType.AutoSize = true;
            this.lblOutStorageType.Location = new System.Drawing.Point(6, 16);
            this.lblOutStorageType.Name = "lblOutStorageType";
            this.lblOutStorageType.Size = new System.Drawing.Size(53, 12);
            this.lblOutStorageType.TabIndex = 43;
            this.lblOutStorageType.Text = "出库类型";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnReport);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.btnFind);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOutStorage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(660, 100);
            this.panel1.TabIndex = 16;
            // 
            // btnReport
            // 
            this.btnReport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReport.ImageKey = "Report-Bound.ico";
            this.btnReport.ImageList = this.imlTreeNode;
            this.btnReport.Location = new System.Drawing.Point(232, 13);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(94, 43);
            this.btnReport.TabIndex = 48;
            this.btnReport.Text = "报表";
            this.btnReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnReport.UseCompatibleTextRendering = true;
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // imlTreeNode
            // 
            this.imlTreeNode.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlTreeNode.ImageStream")));
            this.imlTreeNode.TransparentColor = System.Drawing.Color.Transparent;
            this.imlTreeNode.Images.SetKeyName(0, "01012.ICO");
            this.imlTreeNode.Images.SetKeyName(1, "Ruler.ico");
            this.imlTreeNode.Images.SetKeyName(2, "Design.ico");
            this.imlTreeNode.Images.SetKeyName(3, "MISC1100.ICO");
            this.imlTreeNode.Images.SetKeyName(4, "MISC1102.ICO");
            this.imlTreeNode.Images.SetKeyName(5, "MARIJUAN.ICO");
            this.imlTreeNode.Images.SetKeyName(6, "ruler.ico");
            this.imlTreeNode.Images.SetKeyName(7, "24.ico");
            this.imlTreeNode.Images.SetKeyName(8, "Capsule.ico");
            this.imlTreeNode.Images.SetKeyName(9, "POINT04.ICO");
            this.imlTreeNode.Images.SetKeyName(10, "Acorn.ico");
            this.imlTreeNode.Images.SetKeyName(11, "MONEY.ICO");
            this.imlTreeNode.Images.SetKeyName(12, "arrow last.ico");
            this.imlTreeNode.Images.SetKeyName(13, "orange_jam.ico");
            this.imlTreeNode.Images.SetKeyName(14, "Info.ico");
            this.imlTreeNode.Images.SetKeyName(15, "OutDatabase.ico");
            this.imlTreeNode.Images.SetKeyName(16, "Report-Bound.ico");
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.btnConnectShop);
            this.panel3.Controls.Add(this.btnOutStorageType);
            this.panel3.Controls.Add(this.lblOutStorageType);
            this.panel3.Controls.Add(this.lblConnectShop);
            this.panel3.Controls.Add(this.cboOutStorageType);
            this.panel3.Controls.Add(this.cboConnectShop);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 62);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(660, 38);
            this.panel3.TabIndex = 47;
            // 
            // btnConnectShop
            // 
            this.btnConnectShop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnConnectShop.ImageKey = "MISC1100.ICO";
            this.btnConnectShop.ImageList = this.imlTreeNode;
            this.btnConnectShop.Location = new System.Drawing.Point(384, 6);
            this.btnConnectShop.Name = "btnConnectShop";
            this.btnConnectShop.Size = new System.Drawing.Size(28, 22);
            this.btnConnectShop.TabIndex = 47;
            this.btnConnectShop.UseVisualStyleBackColor = true;
            this.btnConnectShop.Click += new System.EventHandler(this.btnConnectShop_Click);
            // 
            // btnOutStorageType
            // 
            this.btnOutStorageType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOutStorageType.ImageKey = "OutDatabase.ico";
            this.btnOutStorageType.ImageList = this.imlTreeNode;
            this.btnOutStorageType.Location = new System.Drawing.Point(164, 6);
            this.btnOutStorageType.Name = "btnOutStorageType";
            this.btnOutStorageType.Size = new System.Drawing.Size(28, 22);
            this.btnOutStorageType.TabIndex = 46;
            this.btnOutStorageType.UseVisualStyleBackColor = true;
            this.btnOutStorageType.Click += new System.EventHandler(this.btnOutStorageType_Click);
            // 
            // cboOutStorageType
            // 
            this.cboOutStorageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOutStorageType.FormattingEnabled = true;
            this.cboOutStorageType.Location = new System.Drawing.Point(65, 8);
            this.cboOutStorageType.Name = "cboOutStorageType";
            this.cboOutStorageType.Size = new System.Drawing.Size(93, 20);
            this.cboOutStorageType.TabIndex = 45;
            this.cboOutStorageType.SelectedIndexChanged += new System.EventHandler(this.cboOutStorageType_SelectedIndexChanged);
            // 
            // cboConnectShop
            // 
            this.cboConnectShop.FormattingEnabled = true;
            this.cboConnectShop.Location = new System.Drawing.Point(280, 8);
            this.cboConnectShop.Name = "cboConnectShop";
            this.cboConnectShop.Size = new System.Drawing.Size(98, 20);
            this.cboConnectShop.TabIndex = 44;
            // 
            // btnFind
            // 
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFind.Image = global::CalmeVik.BRIMETEC.Windows.OutStorage.Properties.Resources.Find;
            this.btnFind.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFind.Location = new System.Drawing.Point(332, 13);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(94, 43);
            this.btnFind.TabIndex = 46;
            this.btnFind.Text = "搜索";
            this.btnFind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = global::CalmeVik.BRIMETEC.Windows.OutStorage.Properties.Resources._09570;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancel.Location = new System.Drawing.Point(132, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 43);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOutStorage
            // 
            this.btnOutStorage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOutStorage.Image = global::CalmeVik.BRIMETEC.Windows.OutStorage.Properties.Resources.OutDatabase;
            this.btnOutStorage.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOutStorage.Location = new System.Drawing.Point(32, 12);
            this.btnOutStorage.Name = "btnOutStorage";
            this.btnOutStorage.Size = new System.Drawing.Size(94, 43);
            this.btnOutStorage.TabIndex = 14;
            this.btnOutStorage.Text = "出库";
            this.btnOutStorage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOutStorage.UseVisualStyleBackColor = true;
            this.btnOutStorage.Click += new System.EventHandler(this.btnOutStorage_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.tabSellMdc);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 100);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(660, 395);
            this.panel2.TabIndex = 17;
            // 
            // error
            // 
            this.error.ContainerControl = this;
            this.error.Icon = ((System.Drawing.Icon)(resources.GetObject("error.Icon")));
            // 
            // OutStorageFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 495);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OutStorageFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "出库";
            this.Load += new System.EventHandler(this.OutStorageFrm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutStorageFrm_FormClosing);
            this.tabSellMdc.ResumeLayout(false);
            this.tabMdcPage.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellList)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabMdcChsPage.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellChsList)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabSellMdc;
        private System.Windows.Forms.TabPage tabMdcPage;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.DataGridView dgvSellList;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblConsumptionID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.Label lblAllSum;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TabPage tabMdcChsPage;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.DataGridView dgvSellChsList;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label lblPayChsSum;
        private System.Windows.Forms.Label lblChsConsumptionID;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label lblUnit;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtStandards;
        private System.Windows.Forms.Label label14;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtLicenseTitle;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtProductionFactory;
        private System.Windows.Forms.Label lblProductionFactory;
        private System.Windows.Forms.Label lblLicenseTitle;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtBarCode;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebCount;
        private System.Windows.Forms.Label lblMdcChsCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblBarCode;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebSellCount;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblChsUnit;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtChsStandards;
        private System.Windows.Forms.Label lblStandards;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtProductionArea;
        private System.Windows.Forms.Label label3;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtChsID;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox txtCount;
        private System.Windows.Forms.Label lblChsCode;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblChsID;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox txtSellCount;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnOutStorage;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblOutPrice;
        private System.Windows.Forms.Label lblConnectShop;
        private System.Windows.Forms.Label lblOutStorageType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cboOutStorageType;
        private System.Windows.Forms.ComboBox cboConnectShop;
        private System.Windows.Forms.Label lblInPrice;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebCost;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebAllSum;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebChsCost;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebChsAllSum;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox txtOutPrice;
        private System.Windows.Forms.Label lblChsInPrice;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox txtChsInPrice;
        private System.Windows.Forms.Label lblChsOutPrice;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox txtChsOutPrice;
        private System.Windows.Forms.ComboBox txtChsCode;
        private System.Windows.Forms.ErrorProvider error;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnConnectShop;
        private System.Windows.Forms.Button btnOutStorageType;
        private System.Windows.Forms.ImageList imlTreeNode;
        private System.Windows.Forms.DateTimePicker dtpInStorage;
        private System.Windows.Forms.Label lblInStorageDate;
        private System.Windows.Forms.DateTimePicker dtpInChsStorage;
        private System.Windows.Forms.Label lblInChsStorageDate;
        private System.Windows.Forms.ComboBox cboChsCode;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox txtPrice;
        private System.Windows.Forms.Button btnReport;
    }
}
