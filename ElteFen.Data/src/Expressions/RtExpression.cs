/*
 * Strict greater-than comparison, which BaseExpression renders as name > parameter.
 */
using System;

namespace ElteFen.Data.Expressions
{
	/// <summary>
	/// RtExpression
	/// </summary>
	[Serializable]
    public class RtExpression : BaseExpression
	{
		public RtExpression()
		{
		}
		public RtExpression(string name,object value)
		{
			Name = name;
			Value = value;
		}
		protected override string GetCompareType()
		{
			return " > ";
		}
	}
}
