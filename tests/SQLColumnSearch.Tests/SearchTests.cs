/*
 * Tests run against the server fixture the xUnit collection shares: each test calls Connect for a
 * database, then checks either the loaded metadata or the rows returned by SearchForColumnValue.
 * Each result row is a pipe-separated string of the form
 * Table(Type)|Column|type|length|count-or-error|query. SearchResult holds the tallies of the most
 * recent search. The later tests change skip and type settings on the connected object.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace SQLColumnSearch.Tests
{
    /// <summary>
    /// The metadata and searches of DB and dbsHandler, against the test databases Shop and Staff.
    /// </summary>
    [Collection("SQL Server stand-in")]
    public class SearchTests
    {
        private readonly StandInServer server;

        /// <summary>
        /// xUnit passes in the collection fixture, so every test in the collection uses the same
        /// server instance.
        /// </summary>
        public SearchTests(StandInServer server)
        {
            this.server = server;
        }

        [Fact]
        public void ConnectLoadsEveryDatabaseWithTablesRowCountsAndColumnTypes()
        {
            DB shop = server.Connect("Shop");

            // MyDBServer is keyed first by server name and then by database name. Connect fills in
            // every database on the server, including master, not just the one it returns.
            Assert.Equal(new[] { "master", "Shop", "Staff" }, dbsHandler.MyDBServer[server.Name].Keys.OrderBy(k => k));
            Assert.False(dbsHandler.MyDBServer[server.Name]["master"].HasSearchableTables);
            Assert.True(shop.HasSearchableTables);
            Assert.Equal(new[] { "Customers", "Orders" }, shop.Tables.Keys);
            // "U" is the type code that also appears in brackets in result rows, for example
            // Orders(U).
            Assert.Equal("U", shop.Tables["Orders"].Type);
            Assert.Equal(3, shop.Tables["Orders"].RowCount);
            var columns = shop.Tables["Orders"].Columns;
            // The keys come back in alphabetical order rather than declaration order, so the
            // expected arrays are sorted too.
            Assert.Equal(new[] { "Customer", "CustomerId", "OrderId", "Paid", "Placed", "Scan", "Total" }, columns.Keys);
            Assert.Equal(new object[] { "varchar", 40 }, new object[] { columns["Customer"].Type, columns["Customer"].Length });
            Assert.Equal(new object[] { "datetime", 8 }, new object[] { columns["Placed"].Type, columns["Placed"].Length });
            Assert.Equal(new object[] { "nvarchar", 60 }, new object[] { shop.Tables["Customers"].Columns["City"].Type, shop.Tables["Customers"].Columns["City"].Length });
        }

        [Fact]
        public void ColumnSearchMatchesTheNameExactlyOrAsRegularExpression()
        {
            DB shop = server.Connect("Shop");

            // With the regular-expression flag off, the name is matched after trimming and
            // ignoring case. " CUSTOMER " therefore hits Customer but not CustomerId.
            Assert.Equal(new[] { "Orders(U)|Customer|varchar|40||" }, shop.SearchForColumnValue("column", false, false, false, false, " CUSTOMER ", string.Empty));
            // "^customer" hits three columns in two tables, listed by table and then by column.
            // The count and query fields stay empty in a column search.
            Assert.Equal(new[] { "Customers(U)|CustomerId|int|4||", "Orders(U)|Customer|varchar|40||", "Orders(U)|CustomerId|int|4||" },
                         shop.SearchForColumnValue("column", true, false, false, false, "^customer", string.Empty));
            // The tally covers the last search: three columns checked and three found.
            Assert.Equal("Total: 3, Invalid: 0, Not Supported: 0, Zero: 0, Found: 3", shop.SearchResult);
        }

        [Fact]
        public void ValueSearchCountsTextNumberAndDate()
        {
            DB shop = server.Connect("Shop");

            // "ann%" is a LIKE pattern that matches two customer rows.
            Assert.Equal(new[] { "2" }, Counts(shop.SearchForColumnValue("value", true, false, false, false, "^customer$", "ann%")));
            // A numeric text column gets an equality query, and the value is passed as the @value
            // parameter rather than inlined.
            Assert.Equal(new[] { "Orders(U)|Total|money|8|1|SELECT * FROM [Shop].dbo.[Orders] (NOLOCK) WHERE [Total] = @value ORDER BY [Total]" },
                         shop.SearchForColumnValue("value", true, false, false, false, "^total$", "25"));
            Assert.Equal(new[] { "1" }, Counts(shop.SearchForColumnValue("value", true, false, false, false, "^total$", "40.5")));
            Assert.Equal(new[] { "2" }, Counts(shop.SearchForColumnValue("value", true, false, false, false, "^placed$", "2024-03-01 00:00:00")));
        }

        [Fact]
        public void InvalidZeroAndUnsupportedColumnsAreCountedAndListedOnlyWithTheirFlags()
        {
            DB shop = server.Connect("Shop");
            // This pattern selects seven columns: int ×3, varchar, bit, datetime and image.
            const string columns = "^(orderid|customerid|customer|placed|paid|scan)$";

            // With every listing flag off, no rows come back even though the tallies are still
            // computed.
            Assert.Empty(shop.SearchForColumnValue("value", true, false, false, false, columns, "x"));
            // "x" cannot be parsed for the three int columns, the bit column or the datetime
            // column, which makes 5 invalid. The image column is unsupported, and the varchar
            // column matches 0 rows.
            Assert.Equal("Total: 7, Invalid: 5, Not Supported: 1, Zero: 1, Found: 0", shop.SearchResult);
            Assert.Equal(new[] { "Customers(U)|CustomerId|int|4|Invalid Numeric Value|",
                                 "Orders(U)|Customer|varchar|40|0|",
                                 "Orders(U)|CustomerId|int|4|Invalid Numeric Value|",
                                 "Orders(U)|OrderId|int|4|Invalid Numeric Value|",
                                 "Orders(U)|Paid|bit|1|Invalid Bit Value|",
                                 "Orders(U)|Placed|datetime|8|Invalid Date Value|",
                                 "Orders(U)|Scan|image|16|Type Not Supported|" },
                         shop.SearchForColumnValue("value", true, true, true, true, columns, "x"));
            // Turning on only the first listing flag lists just the invalid columns. The last two
            // flags add the unsupported and zero rows.
            Assert.Equal(new[] { "Invalid Numeric Value", "Invalid Numeric Value", "Invalid Numeric Value", "Invalid Bit Value", "Invalid Date Value" },
                         Counts(shop.SearchForColumnValue("value", true, true, false, false, columns, "x")));
            // A bit value of "2" is rejected, just as "x" is.
            Assert.Equal(new[] { "Orders(U)|Paid|bit|1|Invalid Bit Value|" }, shop.SearchForColumnValue("value", true, true, false, false, "^paid$", "2"));
        }

        [Fact]
        public void SkippedTablesAreLeftOutOfSearchesAndUnusedTypesOutOfValueSearches()
        {
            DB shop = server.Connect("Shop");

            // Once Orders is skipped, only the Customers column remains in both searches.
            shop.SetTablesToSkip(new List<string> { "Orders" });
            Assert.Equal(new[] { "Customers(U)|Name|varchar|40||" }, shop.SearchForColumnValue("column", true, false, false, false, "^(name|customer)$", string.Empty));
            Assert.Equal(new[] { "Customers(U)|Name|varchar|40|1|SELECT * FROM [Shop].dbo.[Customers] (NOLOCK) WHERE [Name] LIKE @value ORDER BY [Name]" },
                         shop.SearchForColumnValue("value", true, false, false, false, "^(name|customer)$", "Ann Lee"));
            // After varchar is disabled, the value search finds no candidate columns at all, so
            // every tally is zero.
            shop.SetTypeToUse("varchar", false);
            Assert.Empty(shop.SearchForColumnValue("value", true, true, true, true, "^(name|customer)$", "Ann Lee"));
            Assert.Equal("Total: 0, Invalid: 0, Not Supported: 0, Zero: 0, Found: 0", shop.SearchResult);
        }

        [Fact]
        public void GetDataRowsDSReturnsTheRowsThatAResultsQueryFinds()
        {
            server.Connect("Shop");
            // Field 5 of the first result row is the generated query, and it is run unchanged
            // below.
            string query = dbsHandler.MyDBServer[server.Name]["Shop"].SearchForColumnValue("value", false, false, false, false, "customer", "Ann Lee")[0].Split('|')[5];

            // The search value is passed again so that the query's @value parameter can be bound.
            DataTable rows = dbsHandler.GetDataRowsDS("Shop", query, "Ann Lee").Tables[0];

            // The expected values are long literals because the cells are compared as boxed
            // objects.
            Assert.Equal(new object[] { 10L, 11L }, rows.Rows.Cast<DataRow>().Select(r => r["OrderId"]));
        }

        private static IEnumerable<string> Counts(List<string> results)
        {
            // Field 4 is the match count or the error text.
            return results.Select(r => r.Split('|')[4]);
        }
    }
}
