/*
 * Typed list of ColumnItem for the binder. Every member forwards to CollectionBase's inner list
 * and casts on read, and the order of items is the order SetObjectProperties assigns columns.
 */
using System;
using System.Collections;

namespace ElteFen.Data.Dynamics
{
	public class ColumnCollection:CollectionBase
	{

		public ColumnItem this[int index]
		{
			get {return (ColumnItem)List[index]; }
			set { List[index]=value; }
		}
		public int Add(ColumnItem value)
		{
			return List.Add(value);
		}

		public int IndexOf(ColumnItem value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index,ColumnItem value)
		{
			List.Insert(index,value);
		}

		public void Remove(ColumnItem value)
		{
			List.Remove(value);
		}

		public bool Contains(ColumnItem value)
		{
			return List.Contains(value);
		}
	}
}
