namespace CEQuery
{
    partial class CreateTable
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgTbl;
        private System.Windows.Forms.PropertyGrid pgTbl;
        private System.Windows.Forms.TextBox txtTbl;
        private System.Windows.Forms.Label lblTbl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDatatype;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLength;
        private System.Windows.Forms.DataGridViewComboBoxColumn colNulls;
        private System.Windows.Forms.DataGridViewComboBoxColumn colUnique;
        private System.Windows.Forms.DataGridViewComboBoxColumn colPK;
        private System.Windows.Forms.Button btnTbl;
        private System.Windows.Forms.Button btnHdnTbl;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateTable));
            this.dgTbl = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDatatype = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNulls = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colUnique = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colPK = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.pgTbl = new System.Windows.Forms.PropertyGrid();
            this.txtTbl = new System.Windows.Forms.TextBox();
            this.lblTbl = new System.Windows.Forms.Label();
            this.btnTbl = new System.Windows.Forms.Button();
            this.btnHdnTbl = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgTbl)).BeginInit();
            this.SuspendLayout();
            // 
            // dgTbl
            // 
            this.dgTbl.AllowUserToOrderColumns = true;
            this.dgTbl.AllowUserToResizeColumns = false;
            this.dgTbl.AllowUserToResizeRows = false;
            this.dgTbl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTbl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colDatatype,
            this.colLength,
            this.colNulls,
            this.colUnique,
            this.colPK});
            this.dgTbl.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgTbl.Location = new System.Drawing.Point(12, 50);
            this.dgTbl.MultiSelect = false;
            this.dgTbl.Name = "dgTbl";
            this.dgTbl.Size = new System.Drawing.Size(643, 226);
            this.dgTbl.TabIndex = 0;
            this.dgTbl.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTbl_CellValueChanged);
            this.dgTbl.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTbl_RowEnter);
            this.dgTbl.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgTbl_RowsAdded);
            this.dgTbl.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTbl_RowValidated);
            this.dgTbl.SelectionChanged += new System.EventHandler(this.dgTbl_SelectionChanged);
            // 
            // colName
            // 
            this.colName.HeaderText = "Column Name";
            this.colName.Name = "colName";
            // 
            // colDatatype
            // 
            this.colDatatype.HeaderText = "Data Type";
            this.colDatatype.Name = "colDatatype";
            // 
            // colLength
            // 
            this.colLength.HeaderText = "Length";
            this.colLength.Name = "colLength";
            this.colLength.ReadOnly = true;
            // 
            // colNulls
            // 
            this.colNulls.HeaderText = "Allow Nulls";
            this.colNulls.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.colNulls.Name = "colNulls";
            // 
            // colUnique
            // 
            this.colUnique.HeaderText = "Unique";
            this.colUnique.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.colUnique.Name = "colUnique";
            // 
            // colPK
            // 
            this.colPK.HeaderText = "Primary Key";
            this.colPK.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.colPK.Name = "colPK";
            // 
            // pgTbl
            // 
            this.pgTbl.Location = new System.Drawing.Point(12, 282);
            this.pgTbl.Name = "pgTbl";
            this.pgTbl.Size = new System.Drawing.Size(643, 226);
            this.pgTbl.TabIndex = 1;
            // 
            // txtTbl
            // 
            this.txtTbl.Location = new System.Drawing.Point(80, 24);
            this.txtTbl.Name = "txtTbl";
            this.txtTbl.Size = new System.Drawing.Size(456, 20);
            this.txtTbl.TabIndex = 2;
            // 
            // lblTbl
            // 
            this.lblTbl.AutoSize = true;
            this.lblTbl.Location = new System.Drawing.Point(9, 27);
            this.lblTbl.Name = "lblTbl";
            this.lblTbl.Size = new System.Drawing.Size(65, 13);
            this.lblTbl.TabIndex = 3;
            this.lblTbl.Text = "Table Name";
            // 
            // btnTbl
            // 
            this.btnTbl.Location = new System.Drawing.Point(542, 22);
            this.btnTbl.Name = "btnTbl";
            this.btnTbl.Size = new System.Drawing.Size(113, 23);
            this.btnTbl.TabIndex = 4;
            this.btnTbl.Text = "Get Script";
            this.btnTbl.UseVisualStyleBackColor = true;
            this.btnTbl.Click += new System.EventHandler(this.btnTbl_Click);
            // 
            // btnHdnTbl
            // 
            this.btnHdnTbl.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnHdnTbl.Location = new System.Drawing.Point(542, 0);
            this.btnHdnTbl.Name = "btnHdnTbl";
            this.btnHdnTbl.Size = new System.Drawing.Size(0, 0);
            this.btnHdnTbl.TabIndex = 5;
            this.btnHdnTbl.Text = "Get Script";
            this.btnHdnTbl.UseVisualStyleBackColor = true;
            // 
            // CreateTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 520);
            this.Controls.Add(this.btnHdnTbl);
            this.Controls.Add(this.btnTbl);
            this.Controls.Add(this.lblTbl);
            this.Controls.Add(this.txtTbl);
            this.Controls.Add(this.pgTbl);
            this.Controls.Add(this.dgTbl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CreateTable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CreateTable";
            this.Load += new System.EventHandler(this.CreateTable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgTbl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
