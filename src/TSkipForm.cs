/*
 * Lets the user choose which tables of one database to skip, using a checked list. The constructor
 * builds the controls, stores the database name and fills the list from the table map that
 * dbsHandler holds for that database, pre-checking tables already in its TablesToSkip. Clear and
 * Check All set every item's check state. Save collects the table keys of the checked items, hands
 * them to SetTablesToSkip and closes the form, so dbsHandler is read on load and written on save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.Themes;
using Telerik.WinControls;

namespace SQLColumnSearch
{
    public partial class TSkipForm : RadForm
    {

        /// <summary>
        /// Hold the form's database name 
        /// </summary>
        private string formDBName;



        /// <summary>
        /// New instance.
        /// </summary>
        /// <param name="iDBName">Name of the database to operate in</param>
        public TSkipForm( string iDBName)
        {
           InitializeComponent();
            this.formDBName = iDBName;
            this.Text = string.Format("Tables to Skip for {0}", formDBName);
            // formDBName must be set before this call, because LoadList indexes the server's
            // databases by it.
            LoadList();
            
        } // end constructor


        private void LoadList()
        {
            string rc = string.Empty;
            int rows = 0;
            cboxlistTables.Items.Clear();
            foreach (KeyValuePair<string, TableInfo> kvp in dbsHandler.MyDBServer[dbsHandler.MyDBSName][formDBName].Tables)
             {
                 rows = kvp.Value.RowCount;
                 // Only a count above NoRowCountAvailable is shown, so 42 rows gives "Orders Row
                 // Count: 42", while any other count leaves the label as the bare key.
                 if (rows > dbsHandler.NoRowCountAvailable)
                 {
                     rc = string.Format(" Row Count: {0}", rows);
                 }
                 else
                 {
                     rc = string.Empty;
                 }
                 // The second argument sets the item's starting check state, so tables already in
                 // the skip list appear checked.
                 cboxlistTables.Items.Add(string.Format("{0}{1}", kvp.Key, rc),
                     dbsHandler.MyDBServer[dbsHandler.MyDBSName][formDBName].TablesToSkip.Contains(kvp.Key));
             }
        } // end method

        private void rbtnClear_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < cboxlistTables.Items.Count; i++ )
            {
                cboxlistTables.SetItemChecked(i, false);
            }
        }

        private void rbtnCheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < cboxlistTables.Items.Count; i++)
            {
                cboxlistTables.SetItemChecked(i, true);
            }
        }

        private void rbtnSave_Click(object sender, EventArgs e)
        {
            List<string> tostrip = new List<string>();

            for (int i = 0; i < cboxlistTables.Items.Count; i++)
            {
                if (cboxlistTables.GetItemChecked(i))
                {
                    // The label is the table key followed by " Row Count: n", so the text before
                    // " Row Count: " is the key; "Order Lines Row Count: 42" gives "Order Lines".
                    tostrip.Add(cboxlistTables.Items[i].ToString().Split(new[] { " Row Count: " }, StringSplitOptions.None)[0]);
                }
            }
            // Only checked items reach this call; with none checked, an empty list is passed.
            dbsHandler.MyDBServer[dbsHandler.MyDBSName][formDBName].SetTablesToSkip(tostrip);
            this.Close();
        }


    }
}
