/*
 * Renders a range test, name BETWEEN two parameters, optionally negated, inside brackets, with any
 * child expressions joined by And. The two bounds are stored as a two-element object array in
 * Value. GetFilter puts both bounds into _Params. GetDataParams then appends the children's
 * parameters after them, matching their order in the text.
 */
using System;
using System.Text;

namespace ElteFen.Data.Expressions
{
	/// <summary>
	/// BetweenExpression
	/// </summary>
	[Serializable]
    public class BetweenExpression : Expression
	{
		private bool mIsNotBetween = false;
		public BetweenExpression()
		{
		}
		public BetweenExpression(string name,object lvalue,object rvalue)
		{
			Name = name;
			Value = new object[]{lvalue,rvalue};
		}
		public bool IsNotBetween 
		{
			get { return mIsNotBetween; }
			set { mIsNotBetween = value; }
		}
		public override string GetFilter(IDriver driver)
		{
			string pname;
			StringBuilder sb = new StringBuilder();
			sb.Append("(");
			sb.Append(Name);
			if (IsNotBetween)
				sb.Append(" not ");
			sb.Append(" BETWEEN  ");
			pname = GetParamterName();
			sb.Append(driver.FormatNameForParameter(pname));
			// Value must be an object array with at least two items; a Value set any other way
			// fails this cast.
			_Params.Add(new FieldValue(pname,(((object[])Value)[0])));
			sb.Append(" And ");
			pname = GetParamterName();
			sb.Append(driver.FormatNameForParameter(pname));
			_Params.Add(new FieldValue(pname,(((object[])Value)[1])));
			// Child expressions are joined to the range with And inside the same brackets.
			string sub = GetSubString(driver);
			sb.Append(sub != "" ? " And " + sub : " ");
			sb.Append(")");
			return sb.ToString();
		}
		public override FieldCollection  GetDataParams(IDriver driver)
		{
			FieldCollection subparams = GetSubParams(driver);
			if (subparams != null) foreach (FieldValue p in subparams) _Params.Add(p);
			return _Params;
		}
	}
}
