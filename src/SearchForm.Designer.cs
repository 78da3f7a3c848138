namespace SQLColumnSearch
{
    partial class SearchForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lblDatabase = new System.Windows.Forms.Label();
            this.lblColumn = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.rddlDatabase = new Telerik.WinControls.UI.RadDropDownList();
            this.txtColumn = new System.Windows.Forms.TextBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.SFAqua = new Telerik.WinControls.Themes.AquaTheme();
            this.rbtnSearchColumn = new Telerik.WinControls.UI.RadButton();
            this.rbtnSearchValue = new Telerik.WinControls.UI.RadButton();
            this.dgvResults = new System.Windows.Forms.DataGridView();
            this.colTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuery = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSearchResult = new System.Windows.Forms.Label();
            this.dgvRows = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnSearchColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnSearchValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDatabase
            // 
            this.lblDatabase.Location = new System.Drawing.Point(8, 12);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(60, 20);
            this.lblDatabase.Text = "Database";
            // 
            // lblColumn
            // 
            this.lblColumn.Location = new System.Drawing.Point(8, 42);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(60, 20);
            this.lblColumn.Text = "Column";
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(276, 42);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(50, 20);
            this.lblValue.Text = "Value";
            // 
            // rddlDatabase
            // 
            this.rddlDatabase.Location = new System.Drawing.Point(70, 9);
            this.rddlDatabase.Name = "rddlDatabase";
            this.rddlDatabase.Size = new System.Drawing.Size(200, 21);
            this.rddlDatabase.TabIndex = 1;
            this.rddlDatabase.SelectedIndexChanged += new System.EventHandler(this.rddlDatabase_SelectedIndexChanged);
            // 
            // txtColumn
            // 
            this.txtColumn.Location = new System.Drawing.Point(70, 39);
            this.txtColumn.Name = "txtColumn";
            this.txtColumn.Size = new System.Drawing.Size(200, 20);
            this.txtColumn.TabIndex = 2;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(328, 39);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(200, 20);
            this.txtValue.TabIndex = 3;
            // 
            // rbtnSearchColumn
            // 
            this.rbtnSearchColumn.Location = new System.Drawing.Point(536, 37);
            this.rbtnSearchColumn.Name = "rbtnSearchColumn";
            this.rbtnSearchColumn.Size = new System.Drawing.Size(105, 24);
            this.rbtnSearchColumn.TabIndex = 4;
            this.rbtnSearchColumn.Text = "Search Columns";
            this.rbtnSearchColumn.ThemeName = "Aqua";
            this.rbtnSearchColumn.Click += new System.EventHandler(this.rbtnSearchColumn_Click);
            // 
            // rbtnSearchValue
            // 
            this.rbtnSearchValue.Location = new System.Drawing.Point(647, 37);
            this.rbtnSearchValue.Name = "rbtnSearchValue";
            this.rbtnSearchValue.Size = new System.Drawing.Size(105, 24);
            this.rbtnSearchValue.TabIndex = 5;
            this.rbtnSearchValue.Text = "Search Value";
            this.rbtnSearchValue.ThemeName = "Aqua";
            this.rbtnSearchValue.Click += new System.EventHandler(this.rbtnSearchValue_Click);
            // 
            // dgvResults
            // 
            this.dgvResults.AllowUserToAddRows = false;
            this.dgvResults.AllowUserToDeleteRows = false;
            this.dgvResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTable,
            this.colColumn,
            this.colType,
            this.colLength,
            this.colCount,
            this.colQuery});
            this.dgvResults.Location = new System.Drawing.Point(8, 70);
            this.dgvResults.MultiSelect = false;
            this.dgvResults.Name = "dgvResults";
            this.dgvResults.ReadOnly = true;
            this.dgvResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvResults.Size = new System.Drawing.Size(744, 170);
            this.dgvResults.TabIndex = 6;
            this.dgvResults.SelectionChanged += new System.EventHandler(this.dgvResults_SelectionChanged);
            // 
            // colTable
            // 
            this.colTable.HeaderText = "Table";
            this.colTable.Name = "colTable";
            // 
            // colColumn
            // 
            this.colColumn.HeaderText = "Column";
            this.colColumn.Name = "colColumn";
            // 
            // colType
            // 
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            // 
            // colLength
            // 
            this.colLength.HeaderText = "Length";
            this.colLength.Name = "colLength";
            // 
            // colCount
            // 
            this.colCount.HeaderText = "Count";
            this.colCount.Name = "colCount";
            // 
            // colQuery
            // 
            this.colQuery.HeaderText = "Query";
            this.colQuery.Name = "colQuery";
            this.colQuery.Width = 300;
            // 
            // lblSearchResult
            // 
            this.lblSearchResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearchResult.Location = new System.Drawing.Point(8, 246);
            this.lblSearchResult.Name = "lblSearchResult";
            this.lblSearchResult.Size = new System.Drawing.Size(744, 20);
            // 
            // dgvRows
            // 
            this.dgvRows.AllowUserToAddRows = false;
            this.dgvRows.AllowUserToDeleteRows = false;
            this.dgvRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRows.Location = new System.Drawing.Point(8, 270);
            this.dgvRows.Name = "dgvRows";
            this.dgvRows.ReadOnly = true;
            this.dgvRows.Size = new System.Drawing.Size(744, 190);
            this.dgvRows.TabIndex = 7;
            // 
            // SearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 468);
            this.Controls.Add(this.dgvRows);
            this.Controls.Add(this.lblSearchResult);
            this.Controls.Add(this.dgvResults);
            this.Controls.Add(this.rbtnSearchValue);
            this.Controls.Add(this.rbtnSearchColumn);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtColumn);
            this.Controls.Add(this.rddlDatabase);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblColumn);
            this.Controls.Add(this.lblDatabase);
            this.Name = "SearchForm";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Search";
            this.ThemeName = "Aqua";
            ((System.ComponentModel.ISupportInitialize)(this.rbtnSearchColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnSearchValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.Label lblColumn;
        private System.Windows.Forms.Label lblValue;
        internal Telerik.WinControls.UI.RadDropDownList rddlDatabase;
        internal System.Windows.Forms.TextBox txtColumn;
        internal System.Windows.Forms.TextBox txtValue;
        private Telerik.WinControls.Themes.AquaTheme SFAqua;
        private Telerik.WinControls.UI.RadButton rbtnSearchColumn;
        private Telerik.WinControls.UI.RadButton rbtnSearchValue;
        internal System.Windows.Forms.DataGridView dgvResults;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuery;
        internal System.Windows.Forms.Label lblSearchResult;
        internal System.Windows.Forms.DataGridView dgvRows;
    }
}
