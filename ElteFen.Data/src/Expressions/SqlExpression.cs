/*
 * Uses a caller-written SQL fragment as a filter. When values are given, each {i} placeholder in
 * the text is replaced with the driver-formatted name _tempP followed by i, and GetDataParams
 * returns the values under the same names. Literal braces in that case must be doubled for
 * string.Format. With no values, the text is returned unchanged. Adding children and ClearParams
 * do nothing here.
 */
namespace ElteFen.Data.Expressions
{
	/// <summary>
	/// 直接使用Sql语句作为过滤表达式。
	/// </summary>
	public class SqlExpression : IExpression
	{
		private string _Query = null;
		private object[] _Values = null;
		public SqlExpression(string sql, object[] values)
		{
			_Query = sql;
			_Values = values;
		}
		#region IExpression 成员

		public string GetFilter(IDriver driver)
		{
			if (_Values == null)
				return _Query;
			string[] p = new string[_Values.Length];
			for (int i=0; i<_Values.Length; i++)
				p[i] = driver.FormatNameForParameter("_tempP" + i);
			return string.Format(_Query, p);
		}

		public FieldCollection GetDataParams(IDriver driver)
		{
			FieldCollection list = new FieldCollection(); 
			if (_Values == null)
				return list;
			for (int i=0; i<_Values.Length; i++)
				list.Add(new FieldValue("_tempP" + i, _Values[i]));
			return list;
		}

		public void Add(UniteType unittype,params IExpression[] expressions)
		{
		}

		void IExpression.Add(params IExpression[] expressions)
		{
		}
		#endregion
		public void ClearParams()
		{
		}
	}
}
