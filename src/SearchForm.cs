using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SQLColumnSearch
{
    public partial class SearchForm : RadForm
    {

        /// <summary>
        /// The value of the last value search, which its result queries take as @value
        /// </summary>
        private string searchedValue = string.Empty;

        /// <summary>
        /// New instance.
        /// </summary>
        public SearchForm()
        {
            InitializeComponent();
            dbsHandler.ConnectionChanged += dbsHandler_ConnectionChanged;
            // The form may open after the connection was made.
            LoadDatabases();
        } // end constructor

        private void dbsHandler_ConnectionChanged()
        {
            LoadDatabases();
        }

        private void LoadDatabases()
        {
            rddlDatabase.Items.Clear();
            if (dbsHandler.isConnected)
            {
                foreach (string dbName in dbsHandler.MyDBServer[dbsHandler.MyDBSName].Keys)
                {
                    rddlDatabase.Items.Add(dbName);
                }
            }
        } // end method

        private void rddlDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            dbsHandler.RaiseDBSelectionChanged();
        }

        private void rbtnSearchColumn_Click(object sender, EventArgs e)
        {
            Search("column");
        }

        private void rbtnSearchValue_Click(object sender, EventArgs e)
        {
            Search("value");
        }

        /// <summary>
        /// Lists each result's six fields in the results grid, and the totals under it.
        /// </summary>
        private void Search(string searchMode)
        {
            // A failed connect leaves the list of the last server, whose databases are gone.
            if (!dbsHandler.isConnected || rddlDatabase.Text.Equals(string.Empty))
            {
                return;
            }
            DB searchDB = dbsHandler.MyDBServer[dbsHandler.MyDBSName][rddlDatabase.Text];
            List<string> results;
            ((MainForm)MdiParent).LockForSearch(true);
            try
            {
                results = searchDB.SearchForColumnValue(searchMode, Configuration.UseRegEx, Configuration.ShowInvalid, Configuration.ShowZero, Configuration.ShowNotSupported, txtColumn.Text, txtValue.Text);
            }
            finally
            {
                ((MainForm)MdiParent).LockForSearch(false);
            }
            searchedValue = txtValue.Text;
            dgvResults.Rows.Clear();
            foreach (string result in results)
            {
                dgvResults.Rows.Add(result.Split('|'));
            }
            // Rows are shown once a result is chosen.
            dgvResults.ClearSelection();
            lblSearchResult.Text = searchDB.SearchResult;
        }

        private void dgvResults_SelectionChanged(object sender, EventArgs e)
        {
            dgvRows.DataSource = null;
            string query = dgvResults.SelectedRows.Count > 0 ? (string)dgvResults.SelectedRows[0].Cells[colQuery.Index].Value : null;
            // Only results with rows found carry the query that selects them.
            if (dbsHandler.isConnected && !string.IsNullOrEmpty(query))
            {
                dgvRows.DataSource = dbsHandler.GetDataRowsDS(rddlDatabase.Text, query, searchedValue).Tables[0];
            }
        }
    }
}
