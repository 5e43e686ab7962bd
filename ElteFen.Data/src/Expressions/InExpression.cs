/*
 * Renders name in (p1,p2,...), or not in, with one parameter per list item, adding each value to
 * _Params in list order. GetDataParams returns that list, so it is only filled after GetFilter
 * runs. Child expressions added to this node are not rendered.
 */
using System;
using System.Collections;
using System.Text;

namespace ElteFen.Data.Expressions
{
	/// <summary>
	/// InExpression
	/// </summary>
	[Serializable]
    public class InExpression : Expression
	{
		private bool mIsNotIn = false;
		public InExpression()
		{}
		public InExpression(string name,IList value)
		{
			Name = name;
			Value = value;
		}
		public bool IsNotIn 
		{
			get { return mIsNotIn; }
			set { mIsNotIn = value; }
		}
		public override FieldCollection  GetDataParams(IDriver driver)
		{
			return _Params;
		}
		public override string GetFilter(IDriver driver)
		{
			// Value must be an IList; an empty list matches no row, or every row with not in.
			IList list = (IList)Value;
			if (list.Count == 0) return IsNotIn ? " 1=1 " : " 1=0 ";
			StringBuilder sb = new StringBuilder();
			sb.Append(Name);
			if (IsNotIn)
				sb.Append(" not ");
			sb.Append(" in (");
			string pname;
			// For example, three items with a fresh counter use param1 to param3, each formatted
			// by the driver.
			for (int i=0; i<list.Count; i++) 
			{
				pname = GetParamterName();
				if (i == 0)
					sb.Append(driver.FormatNameForParameter(pname));
				else
					sb.Append("," + driver.FormatNameForParameter(pname));
				_Params.Add(new FieldValue(pname,list[i]));
			}
			sb.Append(")");
			return sb.ToString();
		}
	}
}
