using Telerik.WinControls.UI;

namespace SQLColumnSearch
{
	public partial class MainForm : RadForm
	{
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.MainStatusStrip = new System.Windows.Forms.StatusStrip();
      this.lblSSStatus = new System.Windows.Forms.ToolStripStatusLabel();
      this.lblProcStatus = new System.Windows.Forms.ToolStripStatusLabel();
      this.MainMenu = new System.Windows.Forms.MenuStrip();
      this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ChangeDBServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.SetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.TablesToSkipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.TypesToUseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ManageCustomDatabasesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.UseRegularExpressionsForColumnSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ShowInvalidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ShowNotSupportedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ShowColumnsWithZeroCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.WindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.MainDesert = new Telerik.WinControls.Themes.DesertTheme();
      this.MainStatusStrip.SuspendLayout();
      this.MainMenu.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // MainStatusStrip
      // 
      this.MainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblSSStatus,
            this.lblProcStatus});
      this.MainStatusStrip.Location = new System.Drawing.Point(0, 544);
      this.MainStatusStrip.Name = "MainStatusStrip";
      this.MainStatusStrip.Size = new System.Drawing.Size(784, 22);
      this.MainStatusStrip.TabIndex = 2;
      // 
      // lblSSStatus
      // 
      this.lblSSStatus.Name = "lblSSStatus";
      this.lblSSStatus.Size = new System.Drawing.Size(769, 17);
      this.lblSSStatus.Spring = true;
      this.lblSSStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblProcStatus
      // 
      this.lblProcStatus.Name = "lblProcStatus";
      this.lblProcStatus.Size = new System.Drawing.Size(0, 17);
      // 
      // MainMenu
      // 
      this.MainMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.SetupToolStripMenuItem,
            this.ConfigurationToolStripMenuItem,
            this.WindowToolStripMenuItem,
            this.HelpToolStripMenuItem});
      this.MainMenu.Location = new System.Drawing.Point(0, 0);
      this.MainMenu.MdiWindowListItem = this.WindowToolStripMenuItem;
      this.MainMenu.Name = "MainMenu";
      this.MainMenu.Size = new System.Drawing.Size(784, 24);
      this.MainMenu.TabIndex = 3;
      // 
      // FileToolStripMenuItem
      // 
      this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChangeDBServerToolStripMenuItem,
            this.ExitToolStripMenuItem});
      this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
      this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
      this.FileToolStripMenuItem.Text = "File";
      // 
      // ChangeDBServerToolStripMenuItem
      // 
      this.ChangeDBServerToolStripMenuItem.Name = "ChangeDBServerToolStripMenuItem";
      this.ChangeDBServerToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.ChangeDBServerToolStripMenuItem.Text = "Change DB Server";
      this.ChangeDBServerToolStripMenuItem.Click += new System.EventHandler(this.ChangeDBServerToolStripMenuItem_Click);
      // 
      // ExitToolStripMenuItem
      // 
      this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
      this.ExitToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.ExitToolStripMenuItem.Text = "Exit";
      this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
      // 
      // SetupToolStripMenuItem
      // 
      this.SetupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TablesToSkipToolStripMenuItem,
            this.TypesToUseToolStripMenuItem,
            this.ManageCustomDatabasesToolStripMenuItem});
      this.SetupToolStripMenuItem.Name = "SetupToolStripMenuItem";
      this.SetupToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
      this.SetupToolStripMenuItem.Text = "Setup";
      // 
      // TablesToSkipToolStripMenuItem
      // 
      this.TablesToSkipToolStripMenuItem.Name = "TablesToSkipToolStripMenuItem";
      this.TablesToSkipToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
      this.TablesToSkipToolStripMenuItem.Text = "Tables to Skip";
      this.TablesToSkipToolStripMenuItem.Click += new System.EventHandler(this.TablesToSkipToolStripMenuItem_Click);
      // 
      // TypesToUseToolStripMenuItem
      // 
      this.TypesToUseToolStripMenuItem.Name = "TypesToUseToolStripMenuItem";
      this.TypesToUseToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
      this.TypesToUseToolStripMenuItem.Text = "Types to Use";
      this.TypesToUseToolStripMenuItem.Click += new System.EventHandler(this.TypesToUseToolStripMenuItem_Click);
      // 
      // ManageCustomDatabasesToolStripMenuItem
      // 
      this.ManageCustomDatabasesToolStripMenuItem.Name = "ManageCustomDatabasesToolStripMenuItem";
      this.ManageCustomDatabasesToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
      this.ManageCustomDatabasesToolStripMenuItem.Text = "Manage Custom Databases";
      this.ManageCustomDatabasesToolStripMenuItem.Visible = false;
      this.ManageCustomDatabasesToolStripMenuItem.Click += new System.EventHandler(this.ManageCustomDatabasesToolStripMenuItem_Click);
      // 
      // ConfigurationToolStripMenuItem
      // 
      this.ConfigurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UseRegularExpressionsForColumnSearchToolStripMenuItem,
            this.ShowInvalidToolStripMenuItem,
            this.ShowNotSupportedToolStripMenuItem,
            this.ShowColumnsWithZeroCountToolStripMenuItem});
      this.ConfigurationToolStripMenuItem.Name = "ConfigurationToolStripMenuItem";
      this.ConfigurationToolStripMenuItem.Size = new System.Drawing.Size(93, 20);
      this.ConfigurationToolStripMenuItem.Text = "Configuration";
      // 
      // UseRegularExpressionsForColumnSearchToolStripMenuItem
      // 
      this.UseRegularExpressionsForColumnSearchToolStripMenuItem.CheckOnClick = true;
      this.UseRegularExpressionsForColumnSearchToolStripMenuItem.Name = "UseRegularExpressionsForColumnSearchToolStripMenuItem";
      this.UseRegularExpressionsForColumnSearchToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
      this.UseRegularExpressionsForColumnSearchToolStripMenuItem.Text = "Use Regular Expressions for Column Search";
      this.UseRegularExpressionsForColumnSearchToolStripMenuItem.Click += new System.EventHandler(this.UseRegularExpressionsForColumnSearchToolStripMenuItem_Click);
      // 
      // ShowInvalidToolStripMenuItem
      // 
      this.ShowInvalidToolStripMenuItem.CheckOnClick = true;
      this.ShowInvalidToolStripMenuItem.Name = "ShowInvalidToolStripMenuItem";
      this.ShowInvalidToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
      this.ShowInvalidToolStripMenuItem.Text = "Show Invalid Columns";
      this.ShowInvalidToolStripMenuItem.Click += new System.EventHandler(this.ShowInvalidToolStripMenuItem_Click);
      // 
      // ShowNotSupportedToolStripMenuItem
      // 
      this.ShowNotSupportedToolStripMenuItem.CheckOnClick = true;
      this.ShowNotSupportedToolStripMenuItem.Name = "ShowNotSupportedToolStripMenuItem";
      this.ShowNotSupportedToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
      this.ShowNotSupportedToolStripMenuItem.Text = "Show Not Supported Column Types";
      this.ShowNotSupportedToolStripMenuItem.Click += new System.EventHandler(this.ShowNotSupportedToolStripMenuItem_Click);
      // 
      // ShowColumnsWithZeroCountToolStripMenuItem
      // 
      this.ShowColumnsWithZeroCountToolStripMenuItem.CheckOnClick = true;
      this.ShowColumnsWithZeroCountToolStripMenuItem.Name = "ShowColumnsWithZeroCountToolStripMenuItem";
      this.ShowColumnsWithZeroCountToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
      this.ShowColumnsWithZeroCountToolStripMenuItem.Text = "Show Columns with Zero Count";
      this.ShowColumnsWithZeroCountToolStripMenuItem.Click += new System.EventHandler(this.ShowColumnsWithZeroCountToolStripMenuItem_Click);
      // 
      // WindowToolStripMenuItem
      // 
      this.WindowToolStripMenuItem.Name = "WindowToolStripMenuItem";
      this.WindowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
      this.WindowToolStripMenuItem.Text = "Window";
      // 
      // HelpToolStripMenuItem
      // 
      this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutToolStripMenuItem});
      this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
      this.HelpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
      this.HelpToolStripMenuItem.Text = "Help";
      // 
      // AboutToolStripMenuItem
      // 
      this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
      this.AboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
      this.AboutToolStripMenuItem.Text = "About";
      this.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.ClientSize = new System.Drawing.Size(784, 566);
      this.Controls.Add(this.MainMenu);
      this.Controls.Add(this.MainStatusStrip);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.IsMdiContainer = true;
      this.MainMenuStrip = this.MainMenu;
      this.Name = "MainForm";
      this.RootElement.ApplyShapeToControl = true;
      this.Text = "SQL Column Search";
      this.ThemeName = "Desert";
      this.Load += new System.EventHandler(this.MainForm_Load);
      this.MainStatusStrip.ResumeLayout(false);
      this.MainStatusStrip.PerformLayout();
      this.MainMenu.ResumeLayout(false);
      this.MainMenu.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
		}
	}
}
