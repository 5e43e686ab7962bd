/*
 * Checks the three built-in drivers: the ADO.NET types each one creates and how each names its
 * parameters. The SQL Server and OleDb drivers prefix names with @. The Oracle driver formats
 * names with : but leaves the name given to GetParameter as it is, and its types are compared by
 * full name.
 */
using System.Data;
using ElteFen.Data;
using Xunit;

namespace ElteFen.Tests
{
    public class DriverTests
    {
        [Fact]
        public void SqlDriverPrefixesParameterNames()
        {
            IDriver d = new SqlDriver();
            Assert.IsType<System.Data.SqlClient.SqlConnection>(d.Connection);
            Assert.IsType<System.Data.SqlClient.SqlCommand>(d.Command);
            Assert.IsType<System.Data.SqlClient.SqlDataAdapter>(d.DataAdapter);
            // The two-argument GetParameter passes the name through the prefix, so "Name" becomes
            // "@Name".
            Assert.Equal("@Name", d.GetParameter("Name", 1).ParameterName);
            IDataParameter p = d.GetParameter("Id", 2, ParameterDirection.Output);
            Assert.Equal("@Id", p.ParameterName);
            Assert.Equal(ParameterDirection.Output, p.Direction);
        }

        [Fact]
        public void OledbDriverCreatesOleDbObjects()
        {
            // Mono's OleDb throws NotImplementedException from OleDbConnection's constructor and from a
            // parameter's name and value, so only the other objects are checked here.
            IDriver d = new OledbAccess();
            Assert.IsType<System.Data.OleDb.OleDbCommand>(d.Command);
            Assert.IsType<System.Data.OleDb.OleDbDataAdapter>(d.DataAdapter);
            Assert.IsType<System.Data.OleDb.OleDbParameter>(d.GetParameter());
            Assert.Equal("@Name", d.FormatNameForParameter("Name"));
        }

        [Fact]
        public void OracleDriverFindsTheClientTypesByName()
        {
            IDriver d = new OracleDriver();
            Assert.Equal("System.Data.OracleClient.OracleConnection", d.Connection.GetType().FullName);
            Assert.Equal("System.Data.OracleClient.OracleCommand", d.Command.GetType().FullName);
            Assert.Equal("System.Data.OracleClient.OracleDataAdapter", d.DataAdapter.GetType().FullName);
            IDataParameter p = d.GetParameter("Id", 2, ParameterDirection.Output);
            Assert.Equal("System.Data.OracleClient.OracleParameter", p.GetType().FullName);
            // Unlike the other drivers, the name comes back without the ':' that
            // FormatNameForParameter adds.
            Assert.Equal("Id", p.ParameterName);
            Assert.Equal(ParameterDirection.Output, p.Direction);
            Assert.Equal(":Id", d.FormatNameForParameter("Id"));
        }
    }
}
