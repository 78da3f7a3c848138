// Stand-in for SQL Server: the databases behind the TDS listener, each an in-memory SQLite
// database loaded from FOLDER/NAME.sql, with the catalog tables that SQLColumnSearch reads
// (sysobjects, syscolumns, systypes, sysindexes, and sysdatabases in master).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class Databases
    {
        private readonly Dictionary<string, SqliteConnection> byName = new Dictionary<string, SqliteConnection>(StringComparer.OrdinalIgnoreCase);

        public Databases(string folder)
        {
            var master = Open("master");
            foreach (var script in Directory.GetFiles(folder, "*.sql"))
            {
                var db = Open(Path.GetFileNameWithoutExtension(script));
                Execute(db, File.ReadAllText(script));
                BuildCatalog(db);
            }
            BuildCatalog(master);
            Execute(master, "CREATE TABLE sysdatabases (name nvarchar(128) COLLATE NOCASE)");
            foreach (var name in byName.Keys)
            {
                Execute(master, "INSERT INTO sysdatabases (name) VALUES (@name)", ("@name", name));
            }
        }

        public SqliteConnection this[string name]
        {
            get { return byName.TryGetValue(name, out var db) ? db : null; }
        }

        private SqliteConnection Open(string name)
        {
            var db = new SqliteConnection("Data Source=:memory:");
            db.Open();
            // In this stub GETDATE returns text in the form yyyy-MM-dd HH:mm:ss.fff, whereas SQL
            // Server returns a datetime.
            db.CreateFunction("GETDATE", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            byName[name] = db;
            return db;
        }

        private static void Execute(SqliteConnection db, string sql, params (string Name, object Value)[] parameters)
        {
            using (var command = db.CreateCommand())
            {
                command.CommandText = sql;
                foreach (var p in parameters)
                {
                    command.Parameters.AddWithValue(p.Name, p.Value);
                }
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs a query and reads all its rows; names, when given, receives the column names.
        /// </summary>
        public static List<object[]> Rows(SqliteConnection db, string sql, List<KeyValuePair<string, object>> parameters = null, List<string> names = null)
        {
            var rows = new List<object[]>();
            using (var command = db.CreateCommand())
            {
                command.CommandText = sql;
                foreach (var p in parameters ?? new List<KeyValuePair<string, object>>())
                {
                    command.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                }
                using (var reader = command.ExecuteReader())
                {
                    for (int i = 0; names != null && i < reader.FieldCount; i++)
                    {
                        names.Add(reader.GetName(i));
                    }
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// Describes every table of the script as SQL Server would: xtype 'U', its row count, and
        /// each column's type with SQL Server's storage length. Text columns compare without case.
        /// </summary>
        private static void BuildCatalog(SqliteConnection db)
        {
            var tables = Rows(db, "SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name");
            Execute(db, "CREATE TABLE sysobjects (id int, name nvarchar(128) COLLATE NOCASE, xtype char(2) COLLATE NOCASE);"
                        + "CREATE TABLE syscolumns (id int, name nvarchar(128) COLLATE NOCASE, xtype int, usertype int, length int, prec int);"
                        + "CREATE TABLE systypes (name nvarchar(128) COLLATE NOCASE, xtype int, usertype int);"
                        + "CREATE TABLE sysindexes (id int, indid int, rows int)");
            var types = new List<string>();
            for (int id = 1; id <= tables.Count; id++)
            {
                var table = "[" + tables[id - 1][0] + "]";
                // Object ids here run 1, 2, 3 in table-name order, unlike the large ids that SQL
                // Server assigns.
                Execute(db, "INSERT INTO sysobjects VALUES (@id, @name, 'U')", ("@id", id), ("@name", tables[id - 1][0]));
                Execute(db, "INSERT INTO sysindexes VALUES (@id, 0, (SELECT COUNT(*) FROM " + table + "))", ("@id", id));
                foreach (var column in Rows(db, "SELECT name, type FROM pragma_table_info('" + tables[id - 1][0] + "')"))
                {
                    var declared = Regex.Match((string)column[1], @"^\s*(\w*)\s*(?:\(\s*(\d+))?");
                    var type = declared.Groups[1].Value.ToLowerInvariant();
                    // A size of MAX has no digits, so size and length become 0 here, where SQL
                    // Server stores -1.
                    var size = declared.Groups[2].Success ? int.Parse(declared.Groups[2].Value) : 0;
                    if (!types.Contains(type))
                    {
                        types.Add(type);
                    }
                    // The xtype and usertype codes are positions in the order types are first met
                    // in this database, starting at 1, not SQL Server's fixed codes. The same type
                    // may therefore get different codes in two databases, and only that database's
                    // own systypes names them.
                    var xtype = types.IndexOf(type) + 1;
                    Execute(db, "INSERT INTO syscolumns VALUES (@id, @name, @xtype, @xtype, @length, @prec)",
                            ("@id", id), ("@name", column[0]), ("@xtype", xtype), ("@length", Length(type, size)), ("@prec", size));
                }
            }
            for (int i = 0; i < types.Count; i++)
            {
                Execute(db, "INSERT INTO systypes VALUES (@name, @xtype, @xtype)", ("@name", types[i]), ("@xtype", i + 1));
            }
        }

        /// <summary>
        /// SQL Server's syscolumns length of a type: the size of char and varchar, twice that of
        /// nchar and nvarchar, a fixed length for the others.
        /// </summary>
        private static int Length(string type, int size)
        {
            switch (type)
            {
                case "nchar":
                case "nvarchar":
                    return 2 * size;
                case "tinyint":
                case "bit":
                    return 1;
                case "smallint":
                    return 2;
                case "int":
                case "real":
                case "smalldatetime":
                case "smallmoney":
                    return 4;
                case "bigint":
                case "datetime":
                case "money":
                case "float":
                    return 8;
                case "uniqueidentifier":
                case "text":
                case "ntext":
                case "image":
                    return 16;
                case "decimal":
                case "numeric":
                    // A decimal with no precision has SQL Server's default of 18.
                    var precision = size == 0 ? 18 : size;
                    return precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17;
                default:
                    return size;
            }
        }
    }
}
