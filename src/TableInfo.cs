/*
 * Records one table's object type, row count and a name-keyed map of ColumnInfo entries. DB's
 * constructor creates one instance for each table it reads and fills it through AddColumn.
 */
using System;
using System.Collections.Generic;

namespace SQLColumnSearch
{
    public class TableInfo
    {
        private string _Type;
        public string Type
        {
            get { return _Type; }
            private set { _Type = value; }
        }

        private int _RowCount;
        public int RowCount
        {
            get { return _RowCount; }
            private set { _RowCount = value; }
        }

        private Dictionary<string, ColumnInfo> _Columns;
        public Dictionary<string, ColumnInfo> Columns
        {
            get { return _Columns; }
            private set { _Columns = value; }
        }

        public void AddColumn(string colName, string colType, int colLength)
        {
            // Uses indexer assignment instead of Add, so a repeated column name replaces the
            // earlier entry instead of throwing.
            Columns[colName] = new ColumnInfo(colType, colLength);
        }

        public TableInfo(int tblRowCount, string tblType)
        {
            // Trimmed so any padding in the source type code does not reach the "table(type)" text
            // in search results.
            Type = tblType.Trim();
            RowCount = tblRowCount;
            Columns = new Dictionary<string, ColumnInfo>();

        }
    }
}
