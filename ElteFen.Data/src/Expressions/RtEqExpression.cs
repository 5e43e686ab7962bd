/*
 * Greater-than-or-equal comparison, which BaseExpression renders as name >= parameter.
 */
using System;

namespace ElteFen.Data.Expressions
{
	/// <summary>
	/// RtEqExpression
	/// </summary>
	[Serializable]
    public class RtEqExpression : BaseExpression
	{
		public RtEqExpression()
		{
		}
		public RtEqExpression(string name,object value)
		{
			Name = name;
			Value = value;
		}
		protected override string GetCompareType()
		{
			return " >= ";
		}
	}
}
