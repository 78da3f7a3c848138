/*
 * Connects to a SQL Server instance, builds an in-memory catalogue of its databases, tables and
 * columns, and searches that catalogue for column names or for rows holding a value. Connect lists
 * the databases from master and constructs a DB for each, and each DB constructor queries its own
 * system tables into TableInfo and ColumnInfo objects. SearchForColumnValue walks that catalogue,
 * runs a COUNT query per matching column and returns pipe-separated result lines. dbsHandler keeps
 * all connection state in static members, so there is one shared catalogue per process, and it
 * reports progress through static events whose handlers take no arguments.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;

namespace SQLColumnSearch
{
    public class dbsHandler
    {
        /// <summary>
        /// The value -1 matches the ISNULL(si.rows,-1) fallback in DB's metadata query, which
        /// TableInfo stores as RowCount when a table has no sysindexes row.
        /// </summary>
        public static readonly int NoRowCountAvailable = -1;

        // Cancel flag
        public static bool Cancelled { get; set; }
        // Meta data
        public static Dictionary<string, Dictionary<string, DB>> MyDBServer;
        // List of connected servers
        private static List<string> _MyDBServerList = new List<string>();
        public static List<string> MyDBServerList
        {
            get { return _MyDBServerList; }
            private set { _MyDBServerList = value; }
        }
        // Name of the connected database server
        private static string _MyDBSName = string.Empty;
        /// <summary>
        /// This is also the outer key of MyDBServer and the Data Source each DB builds its
        /// connection string from, so it must be set before any DB is constructed.
        /// </summary>
        public static string MyDBSName
        {
            get { return _MyDBSName; }
            private set { _MyDBSName = value; }
        }
        // Connection indicator
        private static bool _isConnected = false;
        /// <summary>
        /// Becomes true only after every database row has been read in Connect, and goes back to
        /// false when Connect fails.
        /// </summary>
        public static bool isConnected
        {
            get { return _isConnected; }
            private set { _isConnected = value; }
        }
        // Last connection error string
        private static string _ConnectionError = string.Empty;
        /// <summary>
        /// Connect catches its own exception and stores the message here, so callers check
        /// isConnected and read this text instead of catching.
        /// </summary>
        public static string ConnectionError
        {
            get { return _ConnectionError; }
            private set { _ConnectionError = value; }
        } 
        // Information regarding the current processing 
        private static string _ProcessingStatus = string.Empty;
        /// <summary>
        /// RaiseStatusUpdated sets this before running handlers, and handlers read the new message
        /// from here because the event passes nothing.
        /// </summary>
        public static string ProcessingStatus
        {
            get { return _ProcessingStatus; }
            private set { _ProcessingStatus = value; }
        } 
        
        public static bool InitialLoad = true;

        // Event handler for Status Updated
        private static StatusUpdatedDel myStatusUpdatedDelegate;
        
        /// <summary>
        /// Custom accessors keep handlers in a private static delegate so RaiseStatusUpdated can
        /// invoke it, and subscriptions last as long as the process.
        /// </summary>
        public static event StatusUpdatedDel StatusUpdated
        {
            add 
            {
                myStatusUpdatedDelegate += value;
            }
            remove
            {
                myStatusUpdatedDelegate -= value;
            }
        }
        
        /// <summary>
        /// Stores the message first, then runs handlers synchronously on the calling thread. With
        /// no subscribers, only the status text changes.
        /// </summary>
        public static void RaiseStatusUpdated(string StatusMsg)
        {
            ProcessingStatus = StatusMsg;
            if (myStatusUpdatedDelegate != null)
            {
                myStatusUpdatedDelegate();
            }
        }
        
        // Event handler for Connection
        private static ConnectionChangedDel mConnectionChangedDelegate;

        public static event ConnectionChangedDel ConnectionChanged
        {
            add
            {
                mConnectionChangedDelegate += value;
            }
            remove
            {
                mConnectionChangedDelegate -= value;
            }
        }

        /// <summary>
        /// Runs connection handlers synchronously. A null delegate means there are no subscribers,
        /// and nothing happens.
        /// </summary>
        public static void RaiseConnectionChanged()
        {
            if (mConnectionChangedDelegate != null)
            {
                mConnectionChangedDelegate();
            }
        }

        // Event handler for Database selection changed
        private static DBSelectionChangedDel mDBSelectionChangedDel;

        public static event DBSelectionChangedDel DBSelectionChanged
        {
            add
            {
                mDBSelectionChangedDel += value;
            }
            remove
            {
                mDBSelectionChangedDel -= value;
            }
        }

        /// <summary>
        /// Same pattern as the other raisers: handlers run synchronously, and nothing happens when
        /// none are attached.
        /// </summary>
        public static void RaiseDBSelectionChanged()
        {
            if (mDBSelectionChangedDel != null)
            {
                mDBSelectionChangedDel();
            }
        }

        /// <summary>
        /// Opens master with the given SQL login and runs a trivial query. Any exception, such as
        /// bad credentials or an unreachable server, yields false instead of propagating. Unlike
        /// Connect, it changes no shared state.
        /// </summary>
        public static bool TestConnection(string dbServerName, string dbUserName, string dbPassword)
        {
            bool myBool = false;
            try
            {
                SqlDataReader myReader;
                myReader = SqlHelper.ExecuteReader(string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};",
                                                   dbServerName,
                                                   "master",
                                                   dbUserName,
                                                   dbPassword),
                                                   CommandType.Text,
                                                   "SELECT GETDATE()");
                // Success is reported only once the reader has closed without an exception.
                myReader.Close();
                myBool = true;
            }
            catch (Exception)
            {
                myBool = false;
            }
            return myBool;
        }

        /// <summary>
        /// Resets the connection state, replaces the catalogue with a fresh one keyed by the server
        /// name, then creates a DB for every database listed in master. Each DB constructor runs
        /// its own metadata query, so a database the login cannot read fails inside the loop and is
        /// collected in noAccessDBList instead of aborting the whole connect. If the master query
        /// itself fails, MyDBSName is cleared and the message goes to ConnectionError.
        /// </summary>
        public static void Connect(string dbServerName, string dbUserName, string dbPassword)
        {
            SqlDataReader myReader;
            string noAccessDBList = string.Empty;

            try
            {
                // MyDBSName is cleared here and set again four lines down. The DB constructors
                // read it, so it must hold the server name before the loop.
                MyDBSName = string.Empty;
                isConnected = false;
                ConnectionError = string.Empty;
                ProcessingStatus = string.Empty;
                MyDBSName = dbServerName;
                // A new dictionary discards the catalogue of any earlier connection, so only the
                // current server's key is present.
                MyDBServer = new Dictionary<string, Dictionary<string, DB>>();
                MyDBServer[MyDBSName] = new Dictionary<string, DB>();

                myReader = SqlHelper.ExecuteReader(string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};",                                                 
                                                   MyDBSName,
                                                   "master",
                                                   dbUserName,
                                                   dbPassword),
                                                   CommandType.Text,
                                                   "SELECT DISTINCT name FROM master.dbo.sysDatabases ORDER BY name"); 

                while (myReader.Read())
                {
                    try
                    {
                        // The DB constructor queries this database's metadata here, and that is
                        // what can throw per database. Indexer assignment means a repeated name
                        // overwrites its entry instead of throwing.
                        MyDBServer[MyDBSName][myReader["name"].ToString()] = new DB(myReader["name"].ToString(), "SQL Server", dbUserName, dbPassword);
                    }
                    catch (Exception)
                    {
                        // Appends the name after a newline and keeps the reader's alphabetical
                        // order. After "a" and then "b" the text is "\na\nb", which shows as one
                        // name per line after the colon in the message.
                        noAccessDBList = string.Format("{1}\n{0}", myReader["name"].ToString(), noAccessDBList);
                    }
                }
                myReader.Close();
                // One message box lists every inaccessible database after the loop, instead of one
                // box per failure.
                if (!noAccessDBList.Equals(string.Empty))
                {
                    MessageBox.Show(string.Format("User - {0} has no access to:{1}", dbUserName, noAccessDBList));
                }
                isConnected = true;
                RaiseStatusUpdated(string.Format("Connected to {0}", dbServerName));
                // DoEvents lets the UI repaint the new status, because all of this work runs on
                // the caller's thread.
                Application.DoEvents();
            }
            catch (Exception e1)
            {
                // Only these three are reset. MyDBServer keeps whatever DB entries were added
                // before the failure.
                MyDBSName = string.Empty;
                isConnected = false;
                ConnectionError = e1.Message;
            }
        }

        public static DataSet GetDataRowsDS(string iDB, string iSQL, string iValue)
        {
            string connStr = MyDBServer[MyDBSName][iDB].ConnectionString;
            SqlParameter[] parms = new SqlParameter[] 
                    { 
                        new SqlParameter("@value", iValue) 
            	    };
            return SqlHelper.ExecuteDataset(connStr, CommandType.Text, iSQL, parms);
        }
    }

    /// <summary>
    /// Describes one database: its connection string, tables loaded from system catalogues,
    /// per-search filters (tables to skip, types to include) and the summary of the last search.
    /// Because construction queries the server, dbsHandler.MyDBSName must already name a reachable
    /// server.
    /// </summary>
    public class DB
    {
        // Connection string for this database
        private string _ConnectionString;
        public string ConnectionString
        {
            get { return _ConnectionString; }
            private set { _ConnectionString = value; }
        }
        // Database Name
        private string _Name;
        public string Name
        {
            get { return _Name; }
            private set { _Name = value; }
        }
        // Database Type
        private string _Type;
        public string Type
        {
            get { return _Type; }
            private set { _Type = value; }
        }
        // Indicator that the DB has tables that can be searched on
        private bool _HasSearchableTables;
        /// <summary>
        /// Taken from HasRows of the metadata query, so it is true when at least one user table or
        /// procedure row came back.
        /// </summary>
        public bool HasSearchableTables
        {
            get { return _HasSearchableTables; }
            private set { _HasSearchableTables = value; }
        }
        // Dictionary of meta data on tables
        private Dictionary<string, TableInfo> _Tables;
        /// <summary>
        /// Keyed by table name exactly as the server returned it, so lookups and TablesToSkip
        /// matches are case-sensitive.
        /// </summary>
        public Dictionary<string, TableInfo> Tables
        {
            get { return _Tables; }
            private set { _Tables = value; }
        }
        // List of tables to skip (for now)
        private List<string> _TablesToSkip;
        public List<string> TablesToSkip
        {
            get { return _TablesToSkip; }
            private set { _TablesToSkip = value; }
        }
        /// <summary>
        /// Copies the names into the existing list instead of keeping iTableList, so later changes
        /// to the caller's list do not affect searches. The search compares these names exactly
        /// against Tables keys.
        /// </summary>
        public void SetTablesToSkip(List<string> iTableList)
        {
            TablesToSkip.Clear();
            foreach (var tbl in iTableList)
            {
                TablesToSkip.Add(tbl);
            }
        }
        // List of Types to use
        private Dictionary<string, bool> _TypesToUse;
        public Dictionary<string, bool> TypesToUse
        {
            get { return _TypesToUse; }
            private set { _TypesToUse = value; }
        }
        /// <summary>
        /// Enables every type the value search has a branch for. Clear must come first because Add
        /// throws on a duplicate key. The search excludes a type only when its entry exists and is
        /// false, so types missing from this table are never filtered.
        /// </summary>
        public void InitTypesToUse()
        {
            TypesToUse.Clear();
            TypesToUse.Add("bigint", true);
            TypesToUse.Add("bit", true);
            TypesToUse.Add("char", true);
            TypesToUse.Add("datetime", true);
            TypesToUse.Add("decimal", true);
            TypesToUse.Add("float", true);
            TypesToUse.Add("int", true);
            TypesToUse.Add("money", true);
            TypesToUse.Add("ntext", true);
            TypesToUse.Add("numeric", true);
            TypesToUse.Add("nchar", true);
            TypesToUse.Add("nvarchar", true);
            TypesToUse.Add("real", true);
            TypesToUse.Add("smalldatetime", true);
            TypesToUse.Add("smallmoney", true);
            TypesToUse.Add("smallint", true);
            TypesToUse.Add("text", true);
            TypesToUse.Add("tinyint", true);
            TypesToUse.Add("uniqueidentifier", true);
            TypesToUse.Add("varchar", true);            
        }
        /// <summary>
        /// Indexer assignment adds an unknown type name instead of throwing. Unchecking a type
        /// hides its columns only in value searches.
        /// </summary>
        public void SetTypeToUse(string iType, bool iChecked)
        {
            TypesToUse[iType] = iChecked;
        }
        // Search Result
        private string _SearchResult;
        /// <summary>
        /// Overwritten at the start and end of each SearchForColumnValue call.
        /// </summary>
        public string SearchResult
        {
            get { return _SearchResult; }
            private set { _SearchResult = value; }
        }
        // Quote a database object name for use in SQL
        private static string QuoteName(string iName)
        {
            // Doubles each closing bracket so the name stays a single identifier: "a]b" becomes
            // "[a]]b]". Every database, table and column name spliced into SQL in this class goes
            // through here.
            return string.Format("[{0}]", iName.Replace("]", "]]"));
        }
        // Get the database meta data
        public DB(string dbName, string dbType, string dbUserName, string dbPassword)
        {
            // The constructor builds the whole table and column catalogue with one query. It
            // throws if the login cannot open this database, which is how Connect finds the
            // inaccessible ones.
            SqlDataReader myReader;
            string curTable = string.Empty;
            
            Name = dbName;
            // Takes the server from dbsHandler.MyDBSName, so this constructor only works once
            // Connect has set that name.
            ConnectionString = string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};",                                                 
                                             dbsHandler.MyDBSName,
                                             dbName,
                                             dbUserName,
                                             dbPassword);
            Type = dbType;
            Tables = new Dictionary<string, TableInfo>();
            TablesToSkip = new List<string>();
            TypesToUse = new Dictionary<string, bool>();
            // Must follow the dictionary creation above, because InitTypesToUse clears and fills
            // the existing instance.
            InitTypesToUse();

            // Returns one row per column of each user table (xtype 'u') or parameter of each
            // stored procedure ('p'), joined to its type name. The left join to sysindexes with
            // indid < 2 picks the heap or clustered-index row that carries the row count, and
            // ISNULL turns a missing one into -1. Rows are sorted by table and then column, so
            // each table's rows arrive together.
            myReader = SqlHelper.ExecuteReader(ConnectionString,
                                               CommandType.Text,
                                               string.Format("SELECT DISTINCT so.name AS tname, "
                                                             + "sc.name AS cname, "
                                                             + "st.name AS stname, "
                                                             + "ISNULL(sc.length,0) AS length, "
                                                             + "ISNULL(sc.prec,0) AS prec, "
                                                             + "ISNULL(si.rows,-1) AS rows, "
                                                             + "so.xtype AS ttype " 
                                                             + "FROM {0}.dbo.sysobjects so "
                                                             + "INNER JOIN {0}.dbo.syscolumns sc ON so.ID = sc.ID "
                                                             + "INNER JOIN {0}.dbo.systypes st ON sc.xtype = st.xtype AND sc.usertype = st.usertype "
                                                             + "LEFT OUTER JOIN {0}.dbo.sysindexes si ON so.id = si.id AND indid < 2 "
                                                             + "WHERE so.xtype = 'u' OR so.xtype = 'p' "
                                                             + "ORDER BY so.name, sc.name",
                                                             QuoteName(dbName)));
            // Read before the loop, because HasRows reflects the whole result regardless of how
            // far reading has got.
            HasSearchableTables = myReader.HasRows;
            while (myReader.Read())
            {
                // Raises a status update and pumps messages for every column row, so the UI shows
                // which table is loading.
                dbsHandler.RaiseStatusUpdated(string.Format("Processing {0};{1};{2}", dbsHandler.MyDBSName, dbName, myReader["tname"].ToString()));
                Application.DoEvents(); 
                // A new TableInfo is made only when tname changes, which depends on the ORDER BY
                // above. Unsorted rows would recreate a table, and drop its earlier columns, each
                // time its name reappeared.
                if (!myReader["tname"].ToString().Equals(curTable))
                {
                    // rows arrives as -1 when no index row exists, the same value as
                    // dbsHandler.NoRowCountAvailable.
                    Tables[myReader["tname"].ToString()] = new TableInfo(Convert.ToInt32(myReader["rows"].ToString()), myReader["ttype"].ToString());
                    curTable = myReader["tname"].ToString();
                }
                // length comes from syscolumns and is 0 when the source was null. A repeated
                // column name replaces the earlier entry.
                Tables[myReader["tname"].ToString()].AddColumn(myReader["cname"].ToString(), myReader["stname"].ToString(), Convert.ToInt32(myReader["length"].ToString()));
            }
            myReader.Close();
        }

        /// <summary>
        /// Picks columns whose lowercased name equals colName or, with useRegEx, matches it as a
        /// pattern. In SearchMode "column" it lists those columns; in "value" it counts rows equal
        /// to, or LIKE, colValue. Each result line has six '|'-separated fields: table(type),
        /// column, column type, length, a count or note, and a SELECT that fetches the matching
        /// rows. Any other mode returns an empty list. Setting dbsHandler.Cancelled stops further
        /// tables and columns but keeps the results so far, and SearchResult receives the tallies.
        /// </summary>
        public List<string> SearchForColumnValue(string SearchMode, bool useRegEx, bool showInvalid, bool showZero, bool showNotSupported, string colName, string colValue)
        {
            List<string> result = new List<string>();
            SqlDataReader myReader = null;
            string cName;
            string sCntCommandString;
            string sSelCommandString;
            string myType;
            bool colIsOK;
            int foundCount = 0;
            int invalidCount = 0;
            int notSupportedCount = 0;
            int zeroCount = 0;
            SearchResult = string.Empty;

            // Trimmed and lowercased like each column key below, so plain matching ignores case
            // and surrounding spaces: "CustomerID " finds a column named "customerid".
            cName = colName.ToLower().Trim();
            int iValue;
            long lValue;
            double dValue;
            // Evaluate the value based on the search mode
            Int32.TryParse(colValue, out iValue);
            sCntCommandString = string.Empty;
            sSelCommandString = string.Empty; 
            myType = string.Empty;
            foreach (KeyValuePair<string, TableInfo> tbl in Tables)
            {
                // The mode check sits here, so a mode other than "value" or "column" skips every
                // table.
                if (!dbsHandler.Cancelled && !TablesToSkip.Contains(tbl.Key) && (SearchMode.Equals("value") || SearchMode.Equals("column")))
                {
                    foreach (KeyValuePair<string, ColumnInfo> col in tbl.Value.Columns)
                    {
                        if (!dbsHandler.Cancelled)
                        {
                            colIsOK = false;
                            string colKey = col.Key.ToLower().Trim();
                            if (useRegEx)
                            {
                                // Use the searched column name as RegEx            
                                Regex r = new Regex(cName);
                                if (r.Match(colKey).Success)
                                {
                                    colIsOK = true;
                                }
                            }
                            else
                            {
                                // Just match on the column name
                                if (colKey.Equals(cName))
                                {
                                    colIsOK = true;
                                }
                            }
                            if (colIsOK)
                            {
                                myType = col.Value.Type.ToLower().Trim();
                                // The type filter applies only in value mode and removes only a
                                // type explicitly set to false. Column mode lists every matching
                                // column.
                                if (TypesToUse.Keys.Count() > 0 && TypesToUse.Keys.Contains(myType) && TypesToUse[myType] == false && SearchMode.Equals("value"))
                                {
                                    colIsOK = false;
                                }
                            }
                            if (colIsOK)
                            {
                                if (SearchMode.Equals("column"))
                                {
                                    // Column mode fills only the first four fields, leaving the
                                    // count and SELECT fields empty.
                                    result.Add(string.Format("{0}|{1}|{2}|{3}|{4}|{5}", string.Format("{0}({1})", tbl.Key, tbl.Value.Type), col.Key, col.Value.Type, col.Value.Length, string.Empty, string.Empty)); 
                                    foundCount += 1;
                                }
                                else if (SearchMode.Equals("value"))
                                {
                                    try
                                    {
                                        // A value that does not parse as a date is tallied as
                                        // invalid without any query. A parsable one is still sent
                                        // as the original text for the server to convert.
                                        if (myType.Equals("datetime") || myType.Equals("smalldatetime"))
                                        {
                                            DateTime dtValue;
                                            if (!DateTime.TryParse(colValue, out dtValue))
                                            {
                                                if (showInvalid)
                                                {
                                                    result.Add(string.Format("{0}|{1}|{2}|{3}|{4}|{5}", string.Format("{0}({1})", tbl.Key, tbl.Value.Type), col.Key, col.Value.Type, col.Value.Length, "Invalid Date Value", string.Empty));
                                                }
                                                invalidCount += 1;
                                            }
                                            else
                                            {
                                                sCntCommandString = string.Format("SELECT COUNT(*) AS rCount FROM {0}.dbo.{1} (NOLOCK) WHERE {2} = @value", QuoteName(this.Name), QuoteName(tbl.Key), QuoteName(col.Key));
                                                sSelCommandString = string.Format("SELECT * FROM {0}.dbo.{1} (NOLOCK) WHERE {2} = @value ORDER BY {2}", QuoteName(this.Name), QuoteName(tbl.Key), QuoteName(col.Key));
                                            }
                                        }
                                        else if (myType.Equals("bit"))
                                        {
                                            // Only 0 and 1 are accepted: "2" parses but is tallied
                                            // as invalid, and "yes" fails parsing and is also
                                            // invalid.
                                            if (Int32.TryParse(colValue, out iValue))
                                            {
                                                if (iValue == 0 || iValue == 1)
                                                {
                                                    sCntCommandString = string.Format("SELECT COUNT(*) AS rCount FROM {0}.dbo.{1} (NOLOCK) WHERE {2} = @value", QuoteName(this.Name), QuoteName(tbl.Key), QuoteName(col.Key));	
                                                    sSelCommandString = string.Format("SELECT * FROM {0}.dbo.{1} (NOLOCK) WHERE {2} = @value ORDER BY {2}", QuoteName(this.Name), QuoteName(tbl.Key), QuoteName(col.Key));	
                                                }
                                                else
                                                {
                                                    if (showInvalid)
                                                    {
                                                        result.Add(string.Format("{0}|{1}|{2}|{3}|{4}|{5}", string.Format("{0}({1})", tbl.Key, tbl.Value.Type), col.Key, col.Value.Type, col.Value.Length, "Invalid Bit Value", string.Empty));  
                                                    }
                                                    invalidCount += 1;
                                                }
                                            }
                                            else
                                            {
                                                if (showInvalid)
                                                {
                                                    result.Add(string.Format("{0}|{1}|{2}|{3}|{4}|{5}", string.Format("{0}({1})", tbl.Key, tbl.Value.Type), col.Key, col.Value.Type, col.Value.Length, "Invalid Bit Value", string.Empty));  
                                                }
                                                invalidCount += 1;
                                            }   
                                        }
                                        else if (myType.Equals("int") 
                                                 || myType.Equals("bigint")
                                                 || myType.Equals("smallint")
                                                 || myType.Equals("tinyint")
                                                 || myType.Equals("decimal")
                                                 || myType.Equals("numeric")
                                                 || myType.Equals("money")
                                                 || myType.Equals("smallmoney")
                                                 || myType.Equals("float")
                                                 || myType.Equals("real"))
                                        {
                                            // bigint takes a 64-bit whole number, the other whole-number
                                            // types a 32-bit one, and the rest any number.
                                            if (!(myType.Equals("bigint") ? Int64.TryParse(colValue, out lValue)
                                                  : myType.EndsWith("int") ? Int32.TryParse(colValue, out iValue)
                                                  : Double.TryParse(colValue, out dValue)))
                                            {
                                                if (showInvalid)
                                                {
                                                    result.Add(string.Format("{0}|{1}|{2}|{3}|{4}|{5}", string.Format("{0}({1})", tbl.Key, tbl.Value.Type), col.Key, col.Value.Type, col.Value.Length, "Invalid Numeric Value", string.Empty));  
                                                }
                                                invalidCount += 1;
                                            } 
                                            else 
                                            {
                                                // The parsed number is discarded, and the query
                                                // compares the column against colValue as text,
                                                // leaving the conversion to the server.
                                                sCntCommandString = string.Format("SELECT COUNT(*) AS rCount FROM {0}.dbo.{1} (NOLOCK) WHERE {2} = @value", QuoteName(this.Name), QuoteName(tbl.Key), QuoteName(col.Key));	
                                                sSelCommandString = string.Format("SELECT * FROM {0}.dbo.{1} (NOLOCK) WHERE {2} = @value ORDER BY {2}", QuoteName(this.Name), QuoteName(tbl.Key), QuoteName(col.Key));	
                                            }
                                        }
                                        else if (myType.Equals("varchar") 
                                                 || myType.Equals("char")
                                                 || myType.Equals("text")
                                                 || myType.Equals("nvarchar")
                                                 || myType.Equals("ntext")
                                                 || myType.Equals("nchar")
                                                 || myType.Equals("uniqueidentifier")) 
                                        {
                                            // Text-like types use LIKE, so % and _ in colValue act
                                            // as wildcards: "ab%" counts values starting with
                                            // "ab", while a value with no wildcard compares whole.
                                            sCntCommandString = string.Format("SELECT COUNT(*) AS rCount FROM {0}.dbo.{1} (NOLOCK) WHERE {2} LIKE @value", QuoteName(this.Name), QuoteName(tbl.Key), QuoteName(col.Key));	
                                            sSelCommandString = string.Format("SELECT * FROM {0}.dbo.{1} (NOLOCK) WHERE {2} LIKE @value ORDER BY {2}", QuoteName(this.Name), QuoteName(tbl.Key), QuoteName(col.Key));	
                                        }
                                        else
                                        {
                                            // Reached only for a type in none of the lists above;
                                            // it counts as unsupported and is listed only when
                                            // showNotSupported is set.
                                            if (showNotSupported)
                                            {
                                                result.Add(string.Format("{0}|{1}|{2}|{3}|{4}|{5}", string.Format("{0}({1})", tbl.Key, tbl.Value.Type), col.Key, col.Value.Type, col.Value.Length, "Type Not Supported", string.Empty));  
                                            }
                                            notSupportedCount += 1;
                                        }
                                        // An empty count string means the value was rejected or
                                        // the type is unsupported, so no query runs for this
                                        // column.
                                        if (!sCntCommandString.Equals(string.Empty))
                                        {
                                            dbsHandler.RaiseStatusUpdated(string.Format("Searching {0} in table {1}", col.Key, tbl.Key));
                                            Application.DoEvents();
                                            // Test number of rows containing this value
                                            myReader = SqlHelper.ExecuteReader(ConnectionString,
                                                                               CommandType.Text,
                                                                               sCntCommandString, new SqlParameter("@value", colValue));
                                            // COUNT(*) yields one row. A count of "0" is tallied
                                            // as zero and listed only when showZero is set; any
                                            // other count is listed with its SELECT.
                                            while (myReader.Read())
                                            {
                                                if (myReader.GetValue(0).ToString().Equals("0"))
                                                {
                                                    if (showZero)
                                                    {
                                                        result.Add(string.Format("{0}|{1}|{2}|{3}|{4}|{5}", string.Format("{0}({1})", tbl.Key, tbl.Value.Type), col.Key, col.Value.Type, col.Value.Length, "0", string.Empty));
                                                    }
                                                    zeroCount += 1;
                                                }
                                                else
                                                {
                                                    // The SELECT still contains @value, so it has to be
                                                    // run through GetDataRowsDS, which binds the same
                                                    // search text.
                                                    result.Add(string.Format("{0}|{1}|{2}|{3}|{4}|{5}", string.Format("{0}({1})", tbl.Key, tbl.Value.Type), col.Key, col.Value.Type, col.Value.Length, myReader["rCount"].ToString(), sSelCommandString));
                                                    foundCount += 1;
                                                }
                                            }
                                            myReader.Close();
                                            // Clearing both strings stops the next column from
                                            // rerunning this query when its own branch leaves them
                                            // unset.
                                            sCntCommandString = string.Empty;
                                            sSelCommandString = string.Empty;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // Any query or conversion error for one column, such as a
                                        // failed implicit conversion on the server, is tallied as
                                        // invalid, its message is listed only when showInvalid is
                                        // set, and the loop moves on to the next column.
                                        if (showInvalid)
                                        {
                                            result.Add(string.Format("{0}|{1}|{2}|{3}|{4}|{5}", string.Format("{0}({1})", tbl.Key, tbl.Value.Type), col.Key, col.Value.Type, col.Value.Length, e.Message, string.Empty));
                                        }
                                        invalidCount += 1;
                                        // myReader is null when the failure happens before any
                                        // query has run in this search.
                                        if (myReader != null)
                                        {
                                            myReader.Close();
                                        }
                                        sCntCommandString = string.Empty;
                                        sSelCommandString = string.Empty;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Total adds the four tallies, including entries hidden by the show flags. With 3
            // found, 1 invalid, 0 unsupported and 2 zero, the text is "Total: 6, Invalid: 1, Not
            // Supported: 0, Zero: 2, Found: 3".
            SearchResult = string.Format("Total: {0}, Invalid: {1}, Not Supported: {2}, Zero: {3}, Found: {4}", foundCount + invalidCount + notSupportedCount + zeroCount, invalidCount, notSupportedCount, zeroCount, foundCount);
            return result;
        }
    }
}
