using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SQLColumnSearch.Tests
{
    /// <summary>
    /// The windows, used as a user would: boxes filled, buttons and menu items pressed.
    /// </summary>
    [Collection("SQL Server stand-in")]
    public class FormTests
    {
        private readonly StandInServer server;

        public FormTests(StandInServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Searches the whole control tree by name. Single throws when no control or several
        /// controls match, and the cast throws when the control is not a Button, so a renamed
        /// button fails the test instead of being skipped.
        /// </summary>
        private static void Press(Control form, string button)
        {
            ((Button)form.Controls.Find(button, true).Single()).PerformClick();
        }

        /// <summary>
        /// Runs action on the dialog of type T once it is open, from a timer of its modal loop.
        /// </summary>
        private static void WhenOpen<T>(Action<T> action) where T : Form
        {
            // This is the Windows Forms Timer, so Tick runs on the UI thread inside the dialog's
            // modal loop, where the dialog's controls may be touched.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                // Polls every 100 ms until the dialog is open and visible. The timer is stopped
                // before the action runs, so the action runs only once even if it blocks on yet
                // another dialog.
                if (dialog != null && dialog.Visible)
                {
                    timer.Stop();
                    action(dialog);
                }
            };
            timer.Start();
        }

        [Fact]
        public void StartWithoutConnectionShowsServerDialogAndSearchForm()
        {
            // The wrong password leaves MainForm starting unconnected, and the dialog it opens is
            // cancelled by the WhenOpen armed next.
            dbsHandler.Connect(server.Name, StandInServer.User, "wrong");
            bool dialogShown = false;
            WhenOpen<SelectServerForm>(dialog => { dialogShown = true; Press(dialog, "rbtnCancel"); });

            using (var main = new MainForm())
            {
                main.Show();

                // This holds only if the dialog was opened and closed while main.Show() ran.
                Assert.True(dialogShown);
                Assert.Equal("Not Connected to a Database...", main.lblProcStatus.Text);
                Assert.IsType<SearchForm>(main.MdiChildren.Single());
                Assert.False(main.SetupToolStripMenuItem.Enabled);
                Assert.Equal("&1 Search", main.WindowToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().Single().Text);
            }
        }

        [Fact]
        public void ServerDialogTestsConnectsAndRemembersTheServer()
        {
            Assert.False(dbsHandler.TestConnection(server.Name, StandInServer.User, "wrong"));
            Assert.True(dbsHandler.TestConnection(server.Name, StandInServer.User, StandInServer.Password));
            dbsHandler.Connect(server.Name, StandInServer.User, "wrong");
            Assert.False(dbsHandler.isConnected);
            Assert.Contains("Login failed for user 'sa'.", dbsHandler.ConnectionError);

            using (var dialog = new SelectServerForm())
            {
                dialog.Show();
                dialog.cboxServer.Text = server.Name;
                dialog.txtUser.Text = StandInServer.User;
                dialog.txtPassword.Text = StandInServer.Password;
                Press(dialog, "rbtnConnect");
            }

            Assert.True(dbsHandler.isConnected);
            Assert.True(DBServerNames.loadDBServerNamesFromFile().Exists(server.Name));
            // The server name is remembered in DBServerNames.xml, but the password must not appear
            // there as plain text, even though choosing the server again refills it.
            Assert.DoesNotContain(StandInServer.Password, File.ReadAllText(Configuration.AppDataFolderName + @"\DBServerNames.xml"));
            using (var dialog = new SelectServerForm())
            {
                dialog.cboxServer.SelectedIndex = dialog.cboxServer.Items.IndexOf(server.Name);
                Assert.Equal(StandInServer.Password, dialog.txtPassword.Text);
            }
        }

        [Fact]
        public void SearchFormSearchesTheChosenDatabaseAndShowsTheRowsOfAResult()
        {
            server.Connect("Shop");
            // Set off explicitly, since another test may have left it on; the menu item is later
            // clicked twice, which turns it on and then back off.
            Configuration.ShowInvalid = false;
            using (var main = new MainForm())
            {
                main.Show();
                var search = (SearchForm)main.MdiChildren.Single();

                search.rddlDatabase.SelectedItem = "Shop";
                Assert.True(main.SetupToolStripMenuItem.Enabled);
                search.txtColumn.Text = "customer";
                search.txtValue.Text = "Ann Lee";
                Press(search, "rbtnSearchValue");

                DataGridViewRow result = search.dgvResults.Rows.Cast<DataGridViewRow>().Single();
                // The "2" in the fifth cell matches the two rows that dgvRows shows once this
                // result is selected.
                Assert.Equal(new object[] { "Orders(U)", "Customer", "varchar", "40", "2" }, result.Cells.Cast<DataGridViewCell>().Take(5).Select(c => c.Value));
                Assert.Equal("Total: 1, Invalid: 0, Not Supported: 0, Zero: 0, Found: 1", search.lblSearchResult.Text);
                Assert.True(main.MainMenu.Enabled && search.Enabled);
                result.Selected = true;
                Assert.Equal(2, search.dgvRows.Rows.Count);

                // A bad number is listed once Configuration > Show Invalid Columns is checked.
                search.txtColumn.Text = "total";
                search.txtValue.Text = "x";
                Press(search, "rbtnSearchValue");
                // With ShowInvalid off, a numeric column searched with a value that is not a
                // number yields no result row at all.
                Assert.Empty(search.dgvResults.Rows);
                main.ShowInvalidToolStripMenuItem.PerformClick();
                Press(search, "rbtnSearchValue");
                Assert.Equal("Invalid Numeric Value", search.dgvResults.Rows[0].Cells[4].Value);
                main.ShowInvalidToolStripMenuItem.PerformClick();
            }
        }

        [Fact]
        public void TablesToSkipSavesTheCheckedTables()
        {
            DB shop = server.Connect("Shop");

            using (var dialog = new TSkipForm("Shop"))
            {
                dialog.Show();
                // Index 1 is Orders, so checking it must save exactly that table.
                Assert.Equal(new[] { "Customers Row Count: 3", "Orders Row Count: 3" }, dialog.cboxlistTables.Items.Cast<string>());
                dialog.cboxlistTables.SetItemChecked(1, true);
                Press(dialog, "rbtnSave");
            }

            Assert.Equal(new[] { "Orders" }, shop.TablesToSkip);
            // Staff is a database that was never opened with server.Connect, and its table name
            // holds a space; its setting is read back through dbsHandler.MyDBServer.
            using (var dialog = new TSkipForm("Staff"))
            {
                dialog.Show();
                dialog.cboxlistTables.SetItemChecked(dialog.cboxlistTables.Items.IndexOf("Pay Grades Row Count: 1"), true);
                Press(dialog, "rbtnSave");
            }
            Assert.Equal(new[] { "Pay Grades" }, dbsHandler.MyDBServer[server.Name]["Staff"].TablesToSkip);
        }

        [Fact]
        public void TypesToUseSavesTheUncheckedTypes()
        {
            DB shop = server.Connect("Shop");

            using (var dialog = new TypeUseForm("Shop"))
            {
                dialog.Show();
                // Only varchar is unchecked, so nvarchar must stay true.
                dialog.cboxlistTypes.SetItemChecked(dialog.cboxlistTypes.Items.IndexOf("varchar"), false);
                Press(dialog, "rbtnSave");
            }

            Assert.False(shop.TypesToUse["varchar"]);
            Assert.True(shop.TypesToUse["nvarchar"]);
        }

        [Fact]
        public void AboutBoxShowsNameAndVersionAndClosesWithOK()
        {
            server.Connect("Shop");
            string shown = null;
            using (var main = new MainForm())
            {
                main.Show();
                // Armed before the click, because the menu item opens the about box modally and
                // PerformClick returns only after rbtnOK has closed it.
                WhenOpen<MainAboutBox>(about => { shown = string.Join(" ", about.Controls.Cast<Control>().Select(c => c.Text)); Press(about, "rbtnOK"); });
                main.AboutToolStripMenuItem.PerformClick();
            }

            // The Text of every top-level control is joined, so the name and the version may sit
            // in any of those controls.
            Assert.Contains("SQLColumnSearch", shown);
            Assert.Contains("Version 1.0.0.0", shown);
        }
    }
}
