using System;
using System.Collections;
namespace ElteFen.Data
{
	/// <summary>
	/// 继承CollectionBase保存FieldValue对象集合
	/// </summary>
	[Serializable]
	public class FieldCollection:CollectionBase
	{
		/// <summary>
		/// 获取或设置索引位置index上的 FieldValue。
		/// </summary>
		public FieldValue this[int index]
		{
			get{return (FieldValue)base.List[index];}
			set{base.List[index]=value;}
		}
		/// <summary>
		/// 将对象添加到 FieldCollection 的结尾处。
		/// </summary>
		/// <param name="value">要添加到FieldCollection 末尾的 FieldValue</param>
		/// <returns>插入了 FieldValue 的 FieldCollection 的索引，如果 FieldValue 无法附加到 FieldCollection中，则为 - 1。</returns>
		public int Add(FieldValue value)
		{
			return base.List.Add(value);
		}
		/// <summary>
		/// 搜索指定的 FieldValue 并返回整个 FieldCollection 中第一个匹配项的索引。
		/// </summary>
		/// <param name="value">要在 FieldCollection中查找的 FieldValue </param>
		/// <returns>整个 FieldCollection 中某个 FieldValue 第一个匹配项的从零开始的索引（如果在该集合中找到）；否则为 - 1。</returns>
		public int IndexOf(FieldValue value)
		{
			return base.List.IndexOf(value);
		}
		/// <summary>
		/// 将一个 FieldValue 插入 FieldCollection 中的指定索引处。
		/// </summary>
		/// <param name="index">应在此处插入 FieldValue 的从零开始的索引。</param>
		/// <param name="value">要插入的 FieldValue。</param>
		public void Insert(int index, FieldValue value)
		{
			base.List.Insert(index,value);
		}
		/// <summary>
		/// 从 FieldCollection 中移除特定对象 FieldValue 的第一个匹配项。
		/// </summary>
		/// <param name="value">要移除的 FieldValue。</param>
		public void Remove(FieldValue value)
		{
			base.List.Remove(value);
		}

		/// <summary>
		/// 确定某个元素是否在 FieldCollection 中。
		/// </summary>
		/// <param name="value">要在 FieldCollection 中查找的 FieldValue</param>
		/// <returns>如果在 FieldCollection 中找到 value，则为 true；否则为 false。</returns>
		public bool Contains(FieldValue value)
		{
			return base.List.Contains(value);
		}
	}
}
