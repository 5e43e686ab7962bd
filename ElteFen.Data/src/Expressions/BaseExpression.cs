/*
 * Base for single comparisons of the form name, operator, parameter. GetFilter draws a fresh
 * parameter name and appends the value to _Params, and GetDataParams then returns that list, so
 * GetFilter must run first.
 */
using System;
using System.Text;

namespace ElteFen.Data.Expressions
{
	/// <summary>
	/// BaseExpression 
	/// </summary>
	[Serializable]
	public abstract class BaseExpression:Expression
	{
		protected BaseExpression()
		{
		}

		protected abstract string GetCompareType();

		public override FieldCollection GetDataParams(IDriver driver)
		{
			return _Params;
		}

		public override string GetFilter(IDriver driver)
		{
			string pname = GetParamterName();
			StringBuilder sb = new StringBuilder();
			sb.Append(Name);
			sb.Append(GetCompareType());
			sb.Append(driver.FormatNameForParameter(pname));
			_Params.Add(new FieldValue(pname,Value));
			return sb.ToString();
		}
	}
}
