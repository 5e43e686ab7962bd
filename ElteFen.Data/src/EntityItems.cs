/*
 * A list of mapped entities that fills itself lazily. The first access to Items opens a session
 * from Container and lists every object of Map.ObjectType that matches Expression, with all
 * relations loaded. It then lets each relation of the map load its part. After that, every IList
 * and ICollection member except IsReadOnly delegates to the loaded list. Map, Container and
 * Expression must be set before the first access.
 */
using System;
using System.Collections;
using ElteFen.Data.Expressions;

namespace ElteFen.Data
{
	/// <summary>
	/// ORM集合
	/// </summary>
	[Serializable]
	public  class EntityItems:MarshalByRefObject,IList
	{
		#region 属性设置

		protected IList Items
		{
			get
			{
				// The placeholder list is set first and then replaced by the list LoadItem
				// assigns. If LoadItem throws, the placeholder stays, and later accesses see an
				// empty list without loading again.
				if(_Items==null)
				{
					_Items=new ArrayList();
					LoadItem();
				}
				return _Items;
			}
		}
		private void LoadItem()
		{
			// The using block disposes the session when loading ends, even if listing fails.
			using(IDataSession session=Container.OpenSession())
			{
				session.Open();
				LoadInfo loadinfo=new LoadInfo(LoadRelationType.All);
				_Items=session.List(Map.ObjectType,Expression,loadinfo);
				// Each relation receives the same open session, the listed entities and the filter
				// that selected them.
				foreach(IRelation rel in Map.Relations)
					rel.Load(session,_Items,Expression);
			}
		}
		#endregion
		private IList _Items=null;
		private ObjectMap mMap=null;

		internal ObjectMap Map
		{
			get{return mMap;}
			set{mMap=value;}
		}

		private MappingContainer mContainer;
		public MappingContainer Container
		{
			get{return mContainer;}
			set{mContainer=value;}
		}

		private IExpression mExpression=null;

		internal IExpression Expression
		{
			get{return mExpression;}
			set{mExpression=value;}
		}
		#region IList 成员

		public bool IsReadOnly
		{
			get
			{
				// Answers without triggering the load.
				return false;
			}
		}

		public object this[int index]
		{
			get
			{
				return Items[index];
			}
			set
			{
				Items[index]=value;
			}
		}

		public void RemoveAt(int index)
		{
			Items.RemoveAt(index);
		}

		public void Insert(int index, object value)
		{
			Items.Insert(index,value);
		}

		public void Remove(object value)
		{
			Items.Remove(value);
		}

		public bool Contains(object value)
		{
			return Items.Contains(value);
		}

		public void Clear()
		{
			Items.Clear();
		}

		public int IndexOf(object value)
		{
			return Items.IndexOf(value);
		}

		public int Add(object value)
		{
			return Items.Add(value);
		}

		public bool IsFixedSize
		{
			get
			{
				return Items.IsFixedSize;
			}
		}

		#endregion

		#region ICollection 成员

		public bool IsSynchronized
		{
			get
			{
				return Items.IsSynchronized;
			}
		}

		public int Count
		{
			get
			{
				return Items.Count;
			}
		}

		public void CopyTo(Array array, int index)
		{
			Items.CopyTo(array,index);
		}

		public object SyncRoot
		{
			get
			{
				return Items.SyncRoot;
			}
		}

		#endregion

		#region IEnumerable 成员

		public IEnumerator GetEnumerator()
		{
			return Items.GetEnumerator();
		}

		#endregion
	}
}
