/*
 * IDriver for OLE DB that creates a new OleDb connection, adapter, command or parameter on every
 * access. Parameter names are used as given, and "@" is the prefix FormatNameForParameter adds.
 */
using System.Data ;

namespace ElteFen.Data {
    public class OledbAccess : IDriver{
        public IDbConnection Connection {
            get {
                return new System.Data.OleDb.OleDbConnection();
            }
        }

        public IDbDataAdapter DataAdapter {
            get {
                return new System.Data.OleDb.OleDbDataAdapter();
            }
        }

        public IDbCommand Command {
            get {
                return new System.Data.OleDb.OleDbCommand();
            }
        }

        public IDataParameter GetParameter() {
            return new System.Data.OleDb.OleDbParameter();
        }

        /// <summary>
        /// The name is set exactly as passed; no prefix is added here, unlike SqlDriver.
        /// </summary>
        IDataParameter IDriver.GetParameter(string name, object value) {
            IDataParameter dp= GetParameter();
            dp.ParameterName = name;
            dp.Value = value;
            return dp;
        }

        IDataParameter IDriver.GetParameter(string name, object value, ParameterDirection direction) {
            IDataParameter dp = GetParameter();
            dp.ParameterName = name;
            dp.Value = value;
            dp.Direction = direction;
            return dp;
        }

        public string NamedPrefix {
            get {
                return "@";
            }
        }

        public string FormatNameForParameter(string parametername) {
            return NamedPrefix + parametername;
        }
    }
}
