/*
 * IDriver for SQL Server that creates new SqlClient objects on every access and uses "@" as the
 * parameter prefix. Unlike the OLE DB and Oracle drivers, its named GetParameter overloads add the
 * prefix themselves.
 */
using System.Data ;

namespace ElteFen.Data {
    public class SqlDriver : IDriver {
        public IDbConnection Connection {
            get {
                return new System.Data.SqlClient.SqlConnection();
            }
        }

        public IDbDataAdapter DataAdapter {
            get {
                return new System.Data.SqlClient.SqlDataAdapter();
            }
        }

        public IDbCommand Command {
            get {
                return new System.Data.SqlClient.SqlCommand();
            }
        }

        public IDataParameter GetParameter() {
            // Returns an unnamed parameter; the caller sets name and value.
            return new System.Data.SqlClient.SqlParameter();
    }

    IDataParameter IDriver.GetParameter(string name, object value) {
        // The prefix is added here: ("Id", 5) yields a parameter named "@Id" with value 5.
        return new System.Data.SqlClient.SqlParameter(FormatNameForParameter(name), value);
    }

    IDataParameter IDriver.GetParameter(string name, object value, ParameterDirection direction) {
        // Direction is set after construction; the name gets the same "@" prefix.
        System.Data.SqlClient.SqlParameter dp=new System.Data.SqlClient.SqlParameter(FormatNameForParameter(name), value );
        dp.Direction  =direction;
        return dp ;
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
