/*
 * Collects field names and renders them as a SQL group-by clause.
 */
using System.Text;

namespace ElteFen.Data
{
    public class GroupBy
    {
        private System.Collections.ArrayList _Group = new System.Collections.ArrayList();

        public GroupBy()
        {
        }

        public void Add(params string[] fields)
        {
            // A null array is ignored rather than throwing.
            if (fields != null)
            {
                // Each name after the first is stored with a leading comma, so ToString only
                // concatenates: Add("a","b") then Add("c") gives " Group By a,b,c".
                foreach (string i in fields)
                    if (_Group.Count == 0) _Group.Add(i);
                    else _Group.Add("," + i);
            }
        }

        public override string ToString()
        {
            // With no fields the clause is empty, so callers can append it to any query.
            if (_Group.Count == 0) return "";

            StringBuilder s = new StringBuilder();
            s.Append(" Group By ");

            foreach (string i in _Group)
            {
                s.Append(i);
            }
            return s.ToString();
        }
    }
}
