/*
 * Abstract base for a relation between a mapped type and a related type, PalType. It stores the
 * field on each side, the container used to look up types, and the property on the owning type
 * that holds the related objects. Subclasses load, save, update and delete for a list of entities
 * within a session. EntityItems calls Load with its session, its loaded items and its filter.
 */
using System;
using System.Collections;
using System.Reflection;
using ElteFen.Data.Expressions;

namespace ElteFen.Data
{
	/// <summary>
	/// 关系映射适配基类
	/// </summary>
	public abstract class RelationAdapter:IRelation
	{
		private Type mPalType=null;
		private string mSelfField;
		private string mPalField;
		private MappingContainer mContainer;
		private PropertyInfo mRelationProperty;

		/// <summary>
		/// 获取或设置配偶的类型即映射的类型
		/// </summary>
		public Type PalType
		{
			get{return mPalType;}
			set{mPalType=value;}
		}

		/// <summary>
		/// 获取或设置当前对象字段名称
		/// </summary>
		public string SelfField
		{
			get{return mSelfField;}
			set{mSelfField=value;}
		}



		/// <summary>
		/// 获取或设置配偶的类的字段名称
		/// </summary>
		public string PalField
		{
			get{return mPalField;}
			set{mPalField=value;}
		}
		/// <summary>
		/// Load receives entities that are already listed, together with the filter that was used
		/// to list them.
		/// </summary>
		public abstract void Load(IDataSession session,IList entitys,IExpression exp);
		public abstract void Save(IDataSession session,IList entitys);
		public abstract void Update(IDataSession session,IList entitys);
		public abstract void Delete(IDataSession session,IList entitys);

		/// <summary>
		/// 当寻找类型时的容器对象
		/// </summary>
		public MappingContainer Container
		{
			get{return mContainer;}
			set{mContainer=value;}
		}
		/// <summary>
		/// 指定当前类型对应的关系集合中属性。
		/// </summary>
		public PropertyInfo RelationProperty
		{
			get{return mRelationProperty;}
			set{mRelationProperty=value;}
		}

	}
}
