/*
 * Binds each command to the shared connection and an optional transaction, then hands it to an
 * overridable step. The base class runs the command as a non-query and returns the affected-row
 * count. The scalar variant returns the first column of the first row.
 */
using System.Data;

namespace ElteFen.Data
{
    class ExecuteNonQuery : IExecute
    {
        private IDbConnection mConnection = null;
        private IDbTransaction mTransaction = null;

        public IDbConnection Connection
        {
            get { return mConnection; }
            set { mConnection = value; }
        }

        public IDbTransaction Transaction
        {
            get { return mTransaction; }
            set { mTransaction = value; }
        }

        public object Execute(IDbCommand cmd)
        {
            cmd.Connection = Connection;
            // A null Transaction leaves any transaction already on the command untouched.
            if (Transaction != null)
                cmd.Transaction = Transaction;
            return OnExecute(cmd);
        }

        protected virtual object OnExecute(IDbCommand cmd) => cmd.ExecuteNonQuery();
    }

    class ExecuteScalar : ExecuteNonQuery
    {
        protected override object OnExecute(IDbCommand cmd) => cmd.ExecuteScalar();
    }
}
