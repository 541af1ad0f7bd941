// Stand-in for System.Data.OleDb.OleDbDataAdapter and OleDbCommandBuilder (Mono: "OleDb is not implemented"). The
// adapter fills DataTables through OleDbCommand; the builder is only constructed (the program never calls Update).
using System.Data.Common;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
            : this(selectCommandText, new OleDbConnection(selectConnectionString)) { }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }
    }

    public class OleDbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter) { }
    }
}
