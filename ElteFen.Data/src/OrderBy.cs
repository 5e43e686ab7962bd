/*
 * Builds a SQL order-by clause from fields in the order they are added, each marked ascending or
 * descending.
 */
using System.Text;

namespace ElteFen.Data
{
    public class OrderBy
    {
        private System.Collections.ArrayList _Order = new System.Collections.ArrayList();

        public OrderBy()
        {
        }

        public void ASC(params string[] fields)
        {
            // Only the first entry across both methods lacks a comma, so ASC("a") then DESC("b")
            // renders " Order By a ASC,b DESC". Passing a null array throws.
            foreach (string i in fields)
                if (_Order.Count == 0) _Order.Add(i + " ASC");
                else _Order.Add("," + i + " ASC");
        }

        public void DESC(params string[] fields)
        {
            foreach (string i in fields)
                if (_Order.Count == 0) _Order.Add(i + " DESC");
                else _Order.Add("," + i + " DESC");
        }

        public override string ToString()
        {
            // An empty list renders as an empty string, not a bare keyword.
            if (_Order.Count == 0) return "";

            StringBuilder s = new StringBuilder();
            s.Append(" Order By ");

            foreach (string i in _Order)
            {
                s.Append(i);
            }
            return s.ToString();
        }
    }
}
