/*
 * Strict less-than comparison, which BaseExpression renders as name < parameter.
 */
using System;

namespace ElteFen.Data.Expressions
{
	/// <summary>
	/// LeExpression
	/// </summary>
	[Serializable]
    public class LeExpression : BaseExpression
	{
		public LeExpression()
		{
		}
		public LeExpression(string name,object value)
		{
			Name = name;
			Value = value;
		}
		protected override string GetCompareType()
		{
			return " < ";
		}
	}
}
