/*
 * Represents a table name for query building, with join clauses appended as text. INNER, LEFT and
 * RIGHT each return a RelationTable whose Name is this table followed by the join and its ON
 * condition, with the given field qualified by each table. The & operator concatenates two join
 * chains under the left operand's base table.
 */
namespace ElteFen.Data.Expressions
{
	public class Table
	{
		protected string mName;
		private string mRelation=null;
		public Table(string name)
		{
			mName = name;
		}
		public string Name
		{
			get
			{
				if (Relating==null) return mName;
				return mName+ Relating;
			}
		}
		internal string GetTableName()
		{
			return mName;
		}
		internal string  Relating
		{
			set { mRelation = value; }
			get { return mRelation;}
		}
		public RelationTable INNER(Table table,TableField field)
		{
			RelationTable rt = new RelationTable(mName);
			// The joined side uses table.mName, so joining to a RelationTable adds only its base
			// name. For example, Orders INNER Customers on CustId gives Orders INNER JOIN
			// Customers ON Orders.CustId=Customers.CustId.
			rt.Relating = " INNER JOIN " + table.mName + " ON " + field.At(this).Name + "=" + field.At(table).Name;
			return rt;
		}
		public RelationTable LEFT(Table table,TableField field)
		{
			RelationTable rt = new RelationTable(mName);
			rt.Relating = " LEFT JOIN " + table.mName + " ON " + field.At(this).Name + "=" + field.At(table).Name;
			return rt;
		}
		public RelationTable RIGHT(Table table,TableField field)
		{
			RelationTable rt = new RelationTable(mName);
			rt.Relating = " RIGHT JOIN " + table.mName + " ON " + field.At(this).Name + "=" + field.At(table).Name;
			return rt;
		}
	}

	public class RelationTable:Table 
	{

		public RelationTable(string name) : base(name)
		{
		}
		public static RelationTable operator &(RelationTable lt,RelationTable rt)
		{

			RelationTable rt1 = new RelationTable(lt.mName);
            rt1.Relating = lt.Relating + rt.Relating;
			return rt1;
		}
	}
}
