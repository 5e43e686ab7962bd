/*
 * Less-than-or-equal comparison, which BaseExpression renders as name <= parameter.
 */
using System;

namespace ElteFen.Data.Expressions
{
	/// <summary>
	/// LeEqExpression
	/// </summary>
	[Serializable]
    public class LeEqExpression : BaseExpression
	{
		public LeEqExpression()
		{
		}
		public LeEqExpression(string name,object value)
		{
			Name = name;
			Value = value;
		}
		protected override string GetCompareType()
		{
			return " <= ";
		}
	}
}
