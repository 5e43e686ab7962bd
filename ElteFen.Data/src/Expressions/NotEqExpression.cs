/*
 * Inequality comparison, which BaseExpression renders as name <> parameter.
 */
using System;

namespace ElteFen.Data.Expressions
{
	/// <summary>
	/// NotEqExpression
	/// </summary>
	[Serializable]
    public class NotEqExpression : BaseExpression
	{
		public NotEqExpression()
		{
		}
		public NotEqExpression(string name,object value)
		{
			Name = name;
			Value = value;
		}
		protected override string GetCompareType()
		{
			return " <> ";
		}
	}
}
