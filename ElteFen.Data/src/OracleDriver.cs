/*
 * IDriver for Oracle that resolves the System.Data.OracleClient types by assembly-qualified name
 * once, in the constructor. It then creates each connection, adapter, command or parameter through
 * Activator, so the project needs no compile-time reference to that assembly. Parameters use ":"
 * as the named prefix.
 */
using System;
using System.Data;

namespace ElteFen.Data {
    public class OracleDriver : IDriver{
        private Type _ConnectionType = null;
        private Type _DataAdapterType = null;
        private Type _CommandType = null;
        private Type _DataParameterType = null;
        
        public OracleDriver() {
             // Type.GetType returns null when the assembly cannot be loaded. The failure then
             // surfaces only later, when Activator.CreateInstance is given a null type and throws
             // ArgumentNullException.
             _DataParameterType = Type.GetType("System.Data.OracleClient.OracleParameter, System.Data.OracleClient, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
             _ConnectionType = Type.GetType("System.Data.OracleClient.OracleConnection, System.Data.OracleClient, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
             _CommandType = Type.GetType("System.Data.OracleClient.OracleCommand, System.Data.OracleClient, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
             _DataAdapterType = Type.GetType("System.Data.OracleClient.OracleDataAdapter, System.Data.OracleClient, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
        }	

       

        public IDbConnection Connection {
            get {
                // Each access creates a new, unopened connection object.
                return   (IDbConnection)Activator.CreateInstance(_ConnectionType);

            }
        }

        public IDbDataAdapter DataAdapter {
            get {
              return  (IDbDataAdapter) System.Activator.CreateInstance(_DataAdapterType);   
            }
        }

        public IDbCommand Command {
            get {
                return (IDbCommand)System.Activator.CreateInstance(_CommandType);
            }
        }

        public IDataParameter GetParameter() {
            return (IDataParameter)Activator.CreateInstance(_DataParameterType);
        }

        /// <summary>
        /// The name is set exactly as passed; callers format it with FormatNameForParameter if they
        /// want the prefix.
        /// </summary>
        IDataParameter IDriver.GetParameter(string name, object value) {
            IDataParameter dp = GetParameter();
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
                return ":";
            }
        }

        /// <summary>
        /// Example: "Id" becomes ":Id".
        /// </summary>
        public string FormatNameForParameter(string parametername) {
            return NamedPrefix+parametername;
        }
    }
}
