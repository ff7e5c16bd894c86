namespace CalmeVik.BRIMETEC.Windows.Find
{
    partial class FindOutStorageFrm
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
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBeginDate = new System.Windows.Forms.Label();
            this.dtpBeginDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.btnFind = new System.Windows.Forms.Button();
            this.dgvOutStorage = new System.Windows.Forms.DataGridView();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWorker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStandards = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOutPrice = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            this.colSellCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSum = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutStorage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.AutoSize = true;
            this.lblBeginDate.Location = new System.Drawing.Point(12, 16);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(53, 12);
            this.lblBeginDate.TabIndex = 0;
            this.lblBeginDate.Text = "开始日期";
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.CustomFormat = "yyyy-MM-dd";
            this.dtpBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBeginDate.Location = new System.Drawing.Point(71, 12);
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(100, 21);
            this.dtpBeginDate.TabIndex = 1;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(190, 16);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(53, 12);
            this.lblEndDate.TabIndex = 2;
            this.lblEndDate.Text = "结束日期";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new System.Drawing.Point(249, 12);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(100, 21);
            this.dtpEndDate.TabIndex = 3;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(370, 11);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 4;
            this.btnFind.Text = "查询";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // dgvOutStorage
            // 
            this.dgvOutStorage.AllowUserToAddRows = false;
            this.dgvOutStorage.AllowUserToDeleteRows = false;
            this.dgvOutStorage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOutStorage.AutoGenerateColumns = false;
            this.dgvOutStorage.BackgroundColor = System.Drawing.Color.White;
            this.dgvOutStorage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colPayDate,
            this.colWorker,
            this.colName,
            this.colStandards,
            this.colUnit,
            this.colOutPrice,
            this.colSellCount,
            this.colSum});
            this.dgvOutStorage.Location = new System.Drawing.Point(12, 44);
            this.dgvOutStorage.Name = "dgvOutStorage";
            this.dgvOutStorage.ReadOnly = true;
            this.dgvOutStorage.RowHeadersWidth = 25;
            this.dgvOutStorage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOutStorage.Size = new System.Drawing.Size(736, 360);
            this.dgvOutStorage.TabIndex = 5;
            // 
            // colID
            // 
            this.colID.DataPropertyName = "ID";
            this.colID.HeaderText = "出库单号";
            this.colID.Name = "ID";
            this.colID.Width = 110;
            // 
            // colPayDate
            // 
            this.colPayDate.DataPropertyName = "PayDate";
            this.colPayDate.HeaderText = "出库日期";
            this.colPayDate.Name = "PayDate";
            this.colPayDate.Width = 80;
            // 
            // colWorker
            // 
            this.colWorker.DataPropertyName = "Worker";
            this.colWorker.HeaderText = "经手人";
            this.colWorker.Name = "Worker";
            this.colWorker.Width = 60;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "药品名称";
            this.colName.Name = "Name";
            this.colName.Width = 120;
            // 
            // colStandards
            // 
            this.colStandards.DataPropertyName = "Standards";
            this.colStandards.HeaderText = "规格";
            this.colStandards.Name = "Standards";
            this.colStandards.Width = 80;
            // 
            // colUnit
            // 
            this.colUnit.DataPropertyName = "Unit";
            this.colUnit.HeaderText = "单位";
            this.colUnit.Name = "Unit";
            this.colUnit.Width = 40;
            // 
            // colOutPrice
            // 
            this.colOutPrice.DataPropertyName = "OutPrice";
            this.colOutPrice.HeaderText = "出库单价";
            this.colOutPrice.Name = "OutPrice";
            this.colOutPrice.Width = 70;
            // 
            // colSellCount
            // 
            this.colSellCount.DataPropertyName = "SellCount";
            this.colSellCount.HeaderText = "出库数量";
            this.colSellCount.Name = "SellCount";
            this.colSellCount.Width = 60;
            // 
            // colSum
            // 
            this.colSum.DataPropertyName = "Sum";
            this.colSum.HeaderText = "金额";
            this.colSum.Name = "Sum";
            this.colSum.Width = 70;
            // 
            // FindOutStorageFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 416);
            this.Controls.Add(this.lblBeginDate);
            this.Controls.Add(this.dtpBeginDate);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.dtpEndDate);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.dgvOutStorage);
            this.Name = "FindOutStorageFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutStorage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBeginDate;
        private System.Windows.Forms.DateTimePicker dtpBeginDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.DataGridView dgvOutStorage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWorker;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStandards;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn colOutPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSellCount;
        private CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn colSum;
    }
}
