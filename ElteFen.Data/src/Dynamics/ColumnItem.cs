/*
 * Pairs a column name with the entity property it fills and the reader ordinal the binder reads it
 * from. Neither constructor sets ColumnIndex, so it defaults to 0.
 */
using System.Reflection;

namespace ElteFen.Data.Dynamics
{
	public class ColumnItem
	{
		private string mName = null;
		System.Reflection.PropertyInfo mProperty = null;
		private int mColumnIndex;
		public ColumnItem()
		{
		}
		public ColumnItem(string name,PropertyInfo property)
		{
			Name = name;
			Property = property;
		}


		public string Name
		{
			get { return mName; }
			set {mName = value; }
		}
		public System.Reflection.PropertyInfo Property
		{
			get { return mProperty; }
			set { mProperty = value; }
		}
		public int ColumnIndex
		{
			get { return mColumnIndex; }
			set { mColumnIndex = value; }
		}
	}
}
