/*
 * Runs a command through a data adapter and returns the filled DataSet, reusing the connection and
 * transaction binding inherited from the base class.
 */
using System.Data;


namespace ElteFen.Data
{
    class ExecuteDataSet : ExecuteNonQuery
    {
        private IDbDataAdapter mDataAdapter = null;

        public IDbDataAdapter DataAdapter
        {
            get { return mDataAdapter; }
            set { mDataAdapter = value; }
        }

        protected override object OnExecute(IDbCommand cmd)
        {
            // DataAdapter must be assigned before execution, or this line throws.
            DataAdapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            this.DataAdapter.Fill(ds);

            return ds;
        }
    }
}
