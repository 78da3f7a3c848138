/*
 * Hosts the search form as an MDI child and gates the Setup and Configuration menus on the
 * connection and database state held by dbsHandler. The constructor creates the server dialog once
 * and subscribes to selection changes. Load then creates and shows the search form, so any menu
 * check that reads its database dropdown needs Load to have run. Server changes, dbsHandler events
 * and menu clicks all lead back to EnableBasedOnAccessibility. The Configuration menu items copy
 * their checked state into Configuration.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SQLColumnSearch
{
	public partial class MainForm : RadForm
	{
		public MainForm()
		{
			InitializeComponent();
			// Clears the cancelled flag before any server dialog opens, so an earlier cancel
			// cannot carry over into this session.
			dbsHandler.Cancelled = false;
			ssf = new SelectServerForm();
			dbsHandler.DBSelectionChanged += dbsHandler_DBSelectionChanged;
		}

    private void dbsHandler_DBSelectionChanged()
    {
      EnableBasedOnAccessibility();
    }

    /// <summary>
    /// Setup and Configuration are enabled only when three things hold: a server is connected, a
    /// database name is chosen in the search form, and the server's entry for that name reports
    /// searchable tables. Every other case disables both menus.
    /// </summary>
    public void EnableBasedOnAccessibility()
    {
	    // Checking the connection first matters: the dropdown text and the server lookup are read
	    // only when connected.
	    if (!dbsHandler.isConnected)
	    {
		    SetupToolStripMenuItem.Enabled = false;
		    ConfigurationToolStripMenuItem.Enabled = false;
	    }
	    else if (sf.rddlDatabase.Text.Equals(string.Empty) == false && dbsHandler.MyDBServer[dbsHandler.MyDBSName][sf.rddlDatabase.Text].HasSearchableTables == true)
	    {
		    SetupToolStripMenuItem.Enabled = true;
		    ConfigurationToolStripMenuItem.Enabled = true;
	    }
	    else
	    {
		    SetupToolStripMenuItem.Enabled = false;
		    ConfigurationToolStripMenuItem.Enabled = false;
	    }
    }

    /// <summary>
    /// Passing true disables the main menu and the search form while a search runs. Passing false
    /// enables them again.
    /// </summary>
    public void LockForSearch(bool iEnable)
    {
      MainMenu.Enabled = !(iEnable);
      sf.Enabled = !(iEnable);
    }

		private void dbsHandler_StatusUpdated()
		{
			lblProcStatus.Text = dbsHandler.ProcessingStatus;
			// Shows the wait cursor whenever dbsHandler reports progress. The status text is
			// replaced on each update.
			Cursor.Current = Cursors.WaitCursor;
		}

		public void ChangeDBServer()
		{
			ssf.ShowDialog();
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Subscribes to status updates here rather than in the constructor, next to the
			// creation of the search form.
			dbsHandler.StatusUpdated += dbsHandler_StatusUpdated;

			//Set the search form as an MDI Child
			sf = new SearchForm();
			sf.MdiParent = this;
			sf.Show();
			EnableBasedOnAccessibility();
			// The first check decides whether to prompt for a server. The second runs after the
			// modal dialog closes, because the user may have closed it without connecting.
			if (dbsHandler.isConnected == false)
			{
				ssf.ShowDialog();
			}
			if (dbsHandler.isConnected == false)
			{
				lblProcStatus.Text = "Not Connected to a Database...";
			}
		}

		private void ChangeDBServerToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Reloads the server list before each showing, since the dialog instance is created
			// once and reused.
			ssf.LoadServers();
			ssf.ShowDialog();
      // Recomputes menu access after the dialog closes, because the connection or server may have
      // changed.
      EnableBasedOnAccessibility();
			if (dbsHandler.isConnected == false)
			{
				lblProcStatus.Text = "Not Connected to a Database...";
			}
		}

		private void ExitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void TablesToSkipToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (dbsHandler.isConnected == false)
			{
				MessageBox.Show("Please connect to a database server first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			// The same gate as EnableBasedOnAccessibility. When no database is chosen or it has no
			// searchable tables, the click does nothing and shows no message.
			if (sf.rddlDatabase.Text.Equals(string.Empty) == false && dbsHandler.MyDBServer[dbsHandler.MyDBSName][sf.rddlDatabase.Text].HasSearchableTables == true)
			{
				tsf = new TSkipForm(sf.rddlDatabase.Text);
				tsf.ShowDialog();
				// A form shown with ShowDialog is not disposed when it closes, so it is released
				// here explicitly.
				tsf.Dispose();
			}
		}

		private void TypesToUseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (dbsHandler.isConnected == false)
			{
				MessageBox.Show("Please connect to a database server first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			if (sf.rddlDatabase.Text.Equals(string.Empty) == false && dbsHandler.MyDBServer[dbsHandler.MyDBSName][sf.rddlDatabase.Text].HasSearchableTables == true)
			{
				tuf = new TypeUseForm(sf.rddlDatabase.Text);
				tuf.ShowDialog();
				tuf.Dispose();
			}
		}

		private void ManageCustomDatabasesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		private void UseRegularExpressionsForColumnSearchToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ToolStripMenuItem MSender = sender as System.Windows.Forms.ToolStripMenuItem;

			// With CheckOnClick set, Checked is already toggled when Click fires, so this stores
			// the new state. The three handlers below follow the same pattern.
			Configuration.UseRegEx = MSender.Checked;
		}

		private void ShowInvalidToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ToolStripMenuItem MSender = sender as System.Windows.Forms.ToolStripMenuItem;

			Configuration.ShowInvalid = MSender.Checked;
		}

		private void ShowNotSupportedToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ToolStripMenuItem MSender = sender as System.Windows.Forms.ToolStripMenuItem;

			Configuration.ShowNotSupported = MSender.Checked;
		}

		private void ShowColumnsWithZeroCountToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ToolStripMenuItem MSender = sender as System.Windows.Forms.ToolStripMenuItem;

			Configuration.ShowZero = MSender.Checked;
		}

		private void AboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MainAboutBox AB = new MainAboutBox();
			AB.ShowDialog();
			AB.Dispose();
		}

		/// <summary>
		/// Created once in the constructor and reused for every server change.
		/// </summary>
		private SelectServerForm ssf;
		private SearchForm sf;
		private TSkipForm tsf;
		private TypeUseForm tuf;
		private IContainer components;
		internal StatusStrip MainStatusStrip;
		internal ToolStripStatusLabel lblSSStatus;
		internal ToolStripStatusLabel lblProcStatus;
		internal MenuStrip MainMenu;
		internal ToolStripMenuItem FileToolStripMenuItem;
		internal ToolStripMenuItem ChangeDBServerToolStripMenuItem;
		internal ToolStripMenuItem ExitToolStripMenuItem;
		internal ToolStripMenuItem SetupToolStripMenuItem;
		internal ToolStripMenuItem TablesToSkipToolStripMenuItem;
		internal ToolStripMenuItem TypesToUseToolStripMenuItem;
		internal ToolStripMenuItem ManageCustomDatabasesToolStripMenuItem;
		internal ToolStripMenuItem ConfigurationToolStripMenuItem;
		internal ToolStripMenuItem UseRegularExpressionsForColumnSearchToolStripMenuItem;
		internal ToolStripMenuItem ShowInvalidToolStripMenuItem;
		internal ToolStripMenuItem ShowNotSupportedToolStripMenuItem;
		internal ToolStripMenuItem ShowColumnsWithZeroCountToolStripMenuItem;
		internal ToolStripMenuItem WindowToolStripMenuItem;
		internal ToolStripMenuItem HelpToolStripMenuItem;
		internal ToolStripMenuItem AboutToolStripMenuItem;
		private Telerik.WinControls.Themes.DesertTheme MainDesert;
	}
}
