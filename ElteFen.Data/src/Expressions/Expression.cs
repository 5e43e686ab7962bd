/*
 * Composite filter node that builds a parameterized SQL where-clause. Each child is stored with
 * the And or Or word that joins it to the previous child. GetFilter renders the children as one
 * bracketed string through the driver, and GetDataParams collects the matching parameter values.
 * GetFilter must run before GetDataParams, because leaf nodes only fill their parameter lists
 * while rendering. Parameter names come from a per-thread counter, so they stay unique within one
 * thread until DoClear resets the counter.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Threading;

namespace ElteFen.Data.Expressions
{
	/// <summary>
	/// 表达式基类，用于构造SQL条件语句。 
	/// </summary>
	[Serializable]
	public class Expression:MarshalByRefObject,IExpression
	{
		/// <summary>
		/// _Expressions and _Units are parallel lists: _Units[i] is the joining word for
		/// _Expressions[i], and the word at index 0 is never rendered.
		/// </summary>
		private ArrayList _Expressions = new ArrayList();
		private ArrayList _Units=new ArrayList();
		/// <summary>
		/// Parameter values that subclasses fill while rendering; ClearParams empties this list.
		/// </summary>
		protected FieldCollection _Params=new FieldCollection();

		/// <summary>
		/// 属性名
		/// </summary>
		public string Name
		{
			set { mName = value; }
			get { return mName; }
		}

		/// <summary>
		/// 属性值
		/// </summary>
		public object Value
		{
			set { mValue = value; }
			get { return mValue; }
		}

		/// <summary>
		/// 属性名
		/// </summary>
		private string mName; 

		/// <summary>
		/// 属性值
		/// </summary>
		private object mValue; 

		#region IExpression 成员
		public virtual string GetFilter(IDriver driver)
		{
			string filter = GetSubString(driver);
            // A node with no children renders as an always-true condition, so an empty filter
            // still makes a valid where-clause.
            if (filter == null || filter.Trim() == "") return " 1=1 ";
            else return filter;
		}
        public virtual FieldCollection GetDataParams(IDriver driver)
        {

            return GetSubParams(driver);
        }
		/// <summary>
		/// 添加子的多个表达式。
		/// </summary>
		/// <param name="expressions">子表达式数组，用AND连接。</param>
		public void Add(params IExpression[] expressions)
		{
			Add(UniteType.And,expressions);
		}
		public void Add(UniteType unittype,params IExpression[] expressions)
		{
			if (expressions != null)
				foreach(IExpression exp in expressions)
                    if (exp != null)
                    {
                        _Units.Add(unittype.ToString());
                        // Null children are skipped, and each added child's old parameters are
                        // cleared so values from an earlier rendering do not carry into the next
                        // one.
                        if (exp is Expression) ((Expression)exp).ClearParams();
                        _Expressions.Add(exp);
                    }
		}
		#endregion
		#region IExpression 成员
		protected string GetSubString(IDriver driver)
		{
			if (_Units.Count == 0)
				return "";
			StringBuilder sb = new StringBuilder();
			sb.Append("(");
			// For example, children a and b joined by Or render as "( a  Or b )".
			for (int i = 0; i < _Units.Count; i++) 
                if (i == 0) 
                    sb.Append(" " + ((IExpression)_Expressions[i]).GetFilter(driver) 
                        + " ");
                else 
                    sb.Append(" " + _Units[i] + " " + ((IExpression)_Expressions[i]).GetFilter(driver) + " ");
			sb.Append(")");
			return sb.ToString();
		}
		#endregion
		#region IExpression 成员
		protected FieldCollection GetSubParams(IDriver driver)
		{
			// With no children this returns null rather than an empty list. With one child it
			// returns that child's result directly.
			if(_Expressions.Count == 0)
				return null;
			if (_Expressions.Count == 1) 
				return ((IExpression)_Expressions[0]).GetDataParams(driver);
			FieldCollection list = new FieldCollection();
			foreach (IExpression exp in _Expressions) 
            {
                FieldCollection l = exp.GetDataParams(driver);
                if (l != null && l.Count > 0)
                {
                    foreach (FieldValue p in l) list.Add(p);
                    // Each child's list is cleared after copying, so calling this again without
                    // re-rendering finds those children empty.
                    l.Clear();
                }
            }
			return list;
		}
		#endregion
		/// <summary>
		///联合两个表达式  
		/// </summary>
		/// <param name="exp1">表达式1</param>
		/// <param name="exp2">表达式2</param>
		public static Expression operator |(Expression exp1, Expression exp2)
		{
			// Both operators wrap the two operands in a new node without copying them, and adding
			// the operands clears their existing parameters.
			Expression exp = new Expression();
			exp.Add(UniteType.Or,exp1,exp2);
			return exp;
		}
		public static Expression operator &(Expression exp1, Expression exp2)
		{
			Expression exp = new Expression();
			exp.Add(UniteType.And,exp1,exp2);
			return exp;
		}
		private const string __Sequence = "__Sequence";
		/// <summary>
		/// The counter lives in a named thread data slot, so each thread counts on its own. The
		/// first call on a thread gives param1, the next param2, and so on until DoClear.
		/// </summary>
		protected string GetParamterName()
		{
			int seq=0;
            LocalDataStoreSlot lds = System.Threading.Thread.GetNamedDataSlot(__Sequence);
            object val = System.Threading.Thread.GetData(lds);
            if (val != null) seq = (int)val;
			seq ++;
			Thread.SetData(lds,seq);
			return "param" + seq;
		}

		/// <summary>
		/// 清除现场数据
		/// </summary>
        internal static void DoClear()
		{
			// Resets this thread's counter, so the next name drawn is param1 again.
			LocalDataStoreSlot lds = System.Threading.Thread.GetNamedDataSlot(__Sequence);
			object val = System.Threading.Thread.GetData(lds);
			if(val != null) System.Threading.Thread.SetData(lds,null);
		}
		public void ClearParams()
		{
			// Recursive, so it also clears the parameters of every descendant, not only this
			// node's.
			foreach(IExpression exp in _Expressions) 
				exp.ClearParams();
			_Params.Clear();
		}
	}
}
