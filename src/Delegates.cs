/*
 * Parameterless callback signatures for connection, database selection and status change
 * notifications.
 */
namespace SQLColumnSearch
{
    public delegate void ConnectionChangedDel();
    public delegate void DBSelectionChangedDel();
    public delegate void StatusUpdatedDel();
}
