namespace SQLColumnSearch
{
    partial class SelectServerForm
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
            this.lblServer = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.cboxServer = new System.Windows.Forms.ComboBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.SSFAqua = new Telerik.WinControls.Themes.AquaTheme();
            this.rbtnTest = new Telerik.WinControls.UI.RadButton();
            this.rbtnConnect = new Telerik.WinControls.UI.RadButton();
            this.rbtnCancel = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(8, 12);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(70, 20);
            this.lblServer.Text = "Server";
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(8, 42);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(70, 20);
            this.lblUser.Text = "User";
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(8, 72);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(70, 20);
            this.lblPassword.Text = "Password";
            // 
            // cboxServer
            // 
            this.cboxServer.FormattingEnabled = true;
            this.cboxServer.Location = new System.Drawing.Point(84, 9);
            this.cboxServer.Name = "cboxServer";
            this.cboxServer.Size = new System.Drawing.Size(238, 21);
            this.cboxServer.TabIndex = 1;
            this.cboxServer.SelectedIndexChanged += new System.EventHandler(this.cboxServer_SelectedIndexChanged);
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(84, 39);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(238, 20);
            this.txtUser.TabIndex = 2;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(84, 69);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(238, 20);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // rbtnTest
            // 
            this.rbtnTest.Location = new System.Drawing.Point(8, 102);
            this.rbtnTest.Name = "rbtnTest";
            this.rbtnTest.Size = new System.Drawing.Size(120, 24);
            this.rbtnTest.TabIndex = 4;
            this.rbtnTest.Text = "Test Connection";
            this.rbtnTest.ThemeName = "Aqua";
            this.rbtnTest.Click += new System.EventHandler(this.rbtnTest_Click);
            // 
            // rbtnConnect
            // 
            this.rbtnConnect.Location = new System.Drawing.Point(134, 102);
            this.rbtnConnect.Name = "rbtnConnect";
            this.rbtnConnect.Size = new System.Drawing.Size(91, 24);
            this.rbtnConnect.TabIndex = 5;
            this.rbtnConnect.Text = "Connect";
            this.rbtnConnect.ThemeName = "Aqua";
            this.rbtnConnect.Click += new System.EventHandler(this.rbtnConnect_Click);
            // 
            // rbtnCancel
            // 
            this.rbtnCancel.Location = new System.Drawing.Point(231, 102);
            this.rbtnCancel.Name = "rbtnCancel";
            this.rbtnCancel.Size = new System.Drawing.Size(91, 24);
            this.rbtnCancel.TabIndex = 6;
            this.rbtnCancel.Text = "Cancel";
            this.rbtnCancel.ThemeName = "Aqua";
            this.rbtnCancel.Click += new System.EventHandler(this.rbtnCancel_Click);
            // 
            // SelectServerForm
            // 
            this.AcceptButton = this.rbtnConnect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 134);
            this.Controls.Add(this.rbtnCancel);
            this.Controls.Add(this.rbtnConnect);
            this.Controls.Add(this.rbtnTest);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.cboxServer);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblServer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectServerForm";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Database Server";
            this.ThemeName = "Aqua";
            ((System.ComponentModel.ISupportInitialize)(this.rbtnTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblPassword;
        internal System.Windows.Forms.ComboBox cboxServer;
        internal System.Windows.Forms.TextBox txtUser;
        internal System.Windows.Forms.TextBox txtPassword;
        private Telerik.WinControls.Themes.AquaTheme SSFAqua;
        private Telerik.WinControls.UI.RadButton rbtnTest;
        private Telerik.WinControls.UI.RadButton rbtnConnect;
        private Telerik.WinControls.UI.RadButton rbtnCancel;
    }
}
