/*
 * Equality comparison, which BaseExpression renders as name = parameter.
 */
using System;

namespace ElteFen.Data.Expressions
{
	/// <summary>
	/// EqExpression
	/// </summary>
	[Serializable]
    public class EqExpression : BaseExpression
	{
		public EqExpression()
		{
		}
		public EqExpression(string name,object value)
		{
			Name = name;
			Value = value;
		}
		protected override string GetCompareType()
		{
			return " = ";
		}
	}
}
