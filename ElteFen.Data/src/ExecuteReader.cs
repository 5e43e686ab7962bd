/*
 * Runs commands as data readers. The object variant reads every row and turns each one into an
 * object through Map, collecting the results in an ArrayList.
 */
using System.Data;

namespace ElteFen.Data
{
    class ExecuteReader : ExecuteNonQuery
    {
        protected override object OnExecute(IDbCommand cmd) => cmd.ExecuteReader();
    }

    class ExecuteObjects : ExecuteReader
    {
        private ObjectMap mMap = null;

        public ObjectMap Map
        {
            get { return mMap; }
            set { mMap = value; }
        }

        protected override object OnExecute(IDbCommand cmd)
        {
            System.Collections.ArrayList ls = new System.Collections.ArrayList();
            using (IDataReader reader = (IDataReader)base.OnExecute(cmd))
            {
                // Map is used only once a row exists, so an empty result returns an empty list
                // even when Map is unset.
                while (reader.Read())
                    ls.Add(this.mMap.Bind(reader));
            }
            return ls;
        }
    }
}
