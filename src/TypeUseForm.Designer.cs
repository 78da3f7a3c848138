namespace SQLColumnSearch
{
    partial class TypeUseForm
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
            this.cboxlistTypes = new System.Windows.Forms.CheckedListBox();
            this.TUseAqua = new Telerik.WinControls.Themes.AquaTheme();
            this.rbtnClear = new Telerik.WinControls.UI.RadButton();
            this.rbtnCheckAll = new Telerik.WinControls.UI.RadButton();
            this.rbtnSave = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCheckAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // cboxlistTypes
            // 
            this.cboxlistTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboxlistTypes.CheckOnClick = true;
            this.cboxlistTypes.FormattingEnabled = true;
            this.cboxlistTypes.Location = new System.Drawing.Point(3, 2);
            this.cboxlistTypes.Name = "cboxlistTypes";
            this.cboxlistTypes.Size = new System.Drawing.Size(320, 274);
            this.cboxlistTypes.TabIndex = 1;
            // 
            // rbtnClear
            // 
            this.rbtnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtnClear.Location = new System.Drawing.Point(3, 282);
            this.rbtnClear.Name = "rbtnClear";
            this.rbtnClear.Size = new System.Drawing.Size(91, 24);
            this.rbtnClear.TabIndex = 2;
            this.rbtnClear.Text = "Clear List";
            this.rbtnClear.ThemeName = "Aqua";
            this.rbtnClear.Click += new System.EventHandler(this.rbtnClear_Click);
            // 
            // rbtnCheckAll
            // 
            this.rbtnCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtnCheckAll.Location = new System.Drawing.Point(100, 282);
            this.rbtnCheckAll.Name = "rbtnCheckAll";
            this.rbtnCheckAll.Size = new System.Drawing.Size(97, 24);
            this.rbtnCheckAll.TabIndex = 3;
            this.rbtnCheckAll.Text = "Check All";
            this.rbtnCheckAll.ThemeName = "Aqua";
            this.rbtnCheckAll.Click += new System.EventHandler(this.rbtnCheckAll_Click);
            // 
            // rbtnSave
            // 
            this.rbtnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtnSave.Location = new System.Drawing.Point(203, 282);
            this.rbtnSave.Name = "rbtnSave";
            this.rbtnSave.Size = new System.Drawing.Size(120, 24);
            this.rbtnSave.TabIndex = 4;
            this.rbtnSave.Text = "Save and Close";
            this.rbtnSave.ThemeName = "Aqua";
            this.rbtnSave.Click += new System.EventHandler(this.rbtnSave_Click);
            // 
            // TypeUseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 310);
            this.Controls.Add(this.rbtnSave);
            this.Controls.Add(this.rbtnCheckAll);
            this.Controls.Add(this.rbtnClear);
            this.Controls.Add(this.cboxlistTypes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TypeUseForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Types to Use";
            this.ThemeName = "Aqua";
            ((System.ComponentModel.ISupportInitialize)(this.rbtnClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCheckAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.CheckedListBox cboxlistTypes;
        private Telerik.WinControls.Themes.AquaTheme TUseAqua;
        private Telerik.WinControls.UI.RadButton rbtnClear;
        private Telerik.WinControls.UI.RadButton rbtnCheckAll;
        private Telerik.WinControls.UI.RadButton rbtnSave;
    }
}
