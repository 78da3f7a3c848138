/*
 * Holds the SQL type name and length recorded for one column. Both are set once by the constructor
 * and are read-only afterwards, and TableInfo keys instances by column name.
 */
using System;

namespace SQLColumnSearch
{
    public class ColumnInfo
    {
        private string _Type;
        public string Type
        {
            get { return _Type; }
            private set { _Type = value; }
        }

        private int _Length;
        public int Length
        {
            get { return _Length; }
            private set { _Length = value; }
        }

        public ColumnInfo(string colType, int colLength) 
        {
            Type = colType;
            Length = colLength;
        }
    }
}
