/*
 * Dialog for choosing a database server and its credentials: picking a remembered server fills in
 * its user and password, and dbsHandler tests or opens the connection. After a successful connect,
 * the server is updated in or added to serverNames, the list is saved to file, the
 * connection-changed notice is raised and the dialog closes.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SQLColumnSearch
{
    public partial class SelectServerForm : RadForm
    {

        /// <summary>
        /// The remembered servers, in the order of the server list
        /// </summary>
        private DBServerNames serverNames;

        /// <summary>
        /// New instance.
        /// </summary>
        public SelectServerForm()
        {
            InitializeComponent();
            // MainForm shows the dialog at start without calling LoadServers first.
            LoadServers();
        } // end constructor

        public void LoadServers()
        {
            // Replaces the list with what loadDBServerNamesFromFile returns and rebuilds the combo
            // box in list order, so combo index i matches DBServerList[i]; the selection handler
            // relies on that.
            serverNames = DBServerNames.loadDBServerNamesFromFile();
            cboxServer.Items.Clear();
            foreach (DBServerInfo serverInfo in serverNames.DBServerList)
            {
                cboxServer.Items.Add(serverInfo.Name);
            }
        } // end method

        private void cboxServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 when nothing is picked from the list, and then the fields keep what
            // the user typed.
            if (cboxServer.SelectedIndex >= 0)
            {
                txtUser.Text = serverNames.DBServerList[cboxServer.SelectedIndex].User;
                txtPassword.Text = serverNames.DBServerList[cboxServer.SelectedIndex].Pwd;
            }
        }

        private void rbtnTest_Click(object sender, EventArgs e)
        {
            // Takes the combo box text, so a typed server name that is not in the list can be
            // tested too.
            if (dbsHandler.TestConnection(cboxServer.Text, txtUser.Text, txtPassword.Text))
            {
                MessageBox.Show("Connection succeeded.", "Test Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Connection failed.", "Test Connection", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void rbtnConnect_Click(object sender, EventArgs e)
        {
            dbsHandler.Connect(cboxServer.Text, txtUser.Text, txtPassword.Text);
            // The outcome is read from isConnected, and on failure ConnectionError supplies the
            // message shown below.
            if (dbsHandler.isConnected)
            {
                // A remembered server gets the new user and password, a new one is added.
                if (serverNames.Exists(cboxServer.Text))
                {
                    // Find picks the first entry whose Name equals the combo text exactly.
                    serverNames.DBServerList.Find(serverInfo => serverInfo.Name.Equals(cboxServer.Text)).UpdateInfo(cboxServer.Text, txtUser.Text, txtPassword.Text);
                }
                else
                {
                    DBServerInfo serverInfo = new DBServerInfo();
                    serverInfo.UpdateInfo(cboxServer.Text, txtUser.Text, txtPassword.Text);
                    serverNames.DBServerList.Add(serverInfo);
                }
                // Saving happens only after a successful connection, so failed attempts never
                // change the stored list.
                DBServerNames.saveDBServerNamesToFile(serverNames);
                dbsHandler.RaiseConnectionChanged();
                this.Close();
            }
            else
            {
                MessageBox.Show(dbsHandler.ConnectionError, "Connect", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void rbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
