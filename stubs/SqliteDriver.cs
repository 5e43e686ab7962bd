// Stand-in for SQL Server: no SQL Server runs here, so this IDriver serves the sessions from a
// SQLite file through Mono.Data.Sqlite. Parameter names carry the "@" prefix, as SqlDriver's do.
using System.Data;
using Mono.Data.Sqlite;

namespace ElteFen.Stubs {
    public class SqliteDriver : ElteFen.Data.IDriver {
        public IDbConnection Connection {
            get {
                return new SqliteConnection();
            }
        }

        public IDbDataAdapter DataAdapter {
            get {
                return new SqliteDataAdapter();
            }
        }

        public IDbCommand Command {
            get {
                return new SqliteCommand();
            }
        }

        public IDataParameter GetParameter() {
            return new SqliteParameter();
        }

        public IDataParameter GetParameter(string name, object value) {
            IDataParameter dp = GetParameter();
            dp.ParameterName = FormatNameForParameter(name);
            dp.Value = value;
            return dp;
        }

        public IDataParameter GetParameter(string name, object value, ParameterDirection direction) {
            IDataParameter dp = GetParameter(name, value);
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
