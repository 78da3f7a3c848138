/*
 * Lets the user pick which types to use for one database: the constructor fills a checked list
 * from that database's TypesToUse entries, two buttons check or clear every entry, and Save writes
 * each entry's checked state back through SetTypeToUse before closing. Ticks change only the list
 * until Save is clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SQLColumnSearch
{
    public partial class TypeUseForm : RadForm
    {

        /// <summary>
        /// Hold the form's database name 
        /// </summary>
        private string formDBName;

        /// <summary>
        /// New instance.
        /// </summary>
        /// <param name="iDBName">Name of the database to operate in</param>
        public TypeUseForm(string iDBName)
        {
            InitializeComponent();
            // LoadList indexes the server's databases by formDBName, so the name must be stored
            // before the list is loaded.
            this.formDBName = iDBName;
            this.Text = string.Format("Types to Use for {0}", formDBName);
            LoadList();

        } // end constructor

        private void LoadList()
        {
            // Clearing first keeps a repeated load from adding each type twice.
            cboxlistTypes.Items.Clear();
            // Each entry starts checked when its type is used.
            foreach (KeyValuePair<string, bool> kvp in dbsHandler.MyDBServer[dbsHandler.MyDBSName][formDBName].TypesToUse)
            {
                cboxlistTypes.Items.Add(kvp.Key, kvp.Value);
            }
        } // end method

        private void rbtnClear_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < cboxlistTypes.Items.Count; i++)
            {
                cboxlistTypes.SetItemChecked(i, false);
            }
        }

        private void rbtnCheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < cboxlistTypes.Items.Count; i++)
            {
                cboxlistTypes.SetItemChecked(i, true);
            }
        }

        private void rbtnSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < cboxlistTypes.Items.Count; i++)
            {
                // Each item's text is the type name written back, paired with its current tick.
                dbsHandler.MyDBServer[dbsHandler.MyDBSName][formDBName].SetTypeToUse(cboxlistTypes.Items[i].ToString(), cboxlistTypes.GetItemChecked(i));
            }
            this.Close();
        }
    }
}
