using System;

namespace ElteFen.Data
{
	/// <summary>
	/// 保存列名和列值的键值
	/// </summary>
	[Serializable]
	public class FieldValue:IFieldValue
	{
		/// <summary>
		/// 列名和列值的键值，需要赋值列名和列值
		/// </summary>
		public FieldValue()
		{
		}
		/// <summary>
		/// 带参数的构造函数
		/// </summary>
		/// <param name="name">列名</param>
		/// <param name="value">列值</param>
		public FieldValue(string name,object value)
		{
			Name=name;
			Value=value;
		}

		private string mName;
		
		/// <summary>
		/// 获取或设置列名。
		/// </summary>
		public string Name
		{
			get{return mName;}
			set{mName=value;}
		}

		private object mValue;

		/// <summary>
		/// 获取或设置列值……
		/// </summary>
		public object Value
		{
			get{return mValue;}
			set{mValue=value;}
		}
	}
}
