/*
 * Factory for filter expressions. Each method builds one comparison node from a column name and a
 * value and returns it as the base Expression type, so results can be combined with & and |. The
 * names map to operators as follows: Le is <, LeEq is <=, Rt is >, and RtEq is >=. The In and
 * Between overloads without a flag build the positive form, and passing true negates it.
 */
using System.Collections;
namespace ElteFen.Data.Expressions
{
	/// <summary>
	/// 表达式工厂类
	/// </summary>
	public class Exps
	{
		private Exps()
		{
		}
		public static Expression Expression()
		{
			return new Expression();
		}
		/// <summary>
		/// 获取一个等于表达式。
		/// </summary>
		/// <param name="name">字段名</param>
		/// <param name="value">字段值</param>
		public static Expression Eq(string name,object value)
		{
			return new EqExpression(name,value);
		}
		public static Expression NotEq(string name,object value)
		{
			return new NotEqExpression(name,value);
		}
		public static Expression Le(string name,object value)
		{
			return new LeExpression(name,value);
		}
		public static Expression LeEq(string name,object value)
		{
			return new LeEqExpression(name,value);
		}
		public static Expression Rt(string name,object value)
		{
			return new RtExpression(name,value);
		}
		public static Expression RtEq(string name,object value)
		{
			return new RtEqExpression(name,value);
		}
		public static Expression Like(string name,object value)
		{
			return new LikeExpression(name,value);
		}
		/// <summary>
		/// The list is only read when the filter is rendered, so changes made to it before then are
		/// included.
		/// </summary>
		public static Expression In(string name,IList values)
		{
			return In(name,values,false);
		}
		public static Expression In(string name,IList values,bool isnotin)
		{
			 InExpression exp = new InExpression(name,values);
			exp.IsNotIn =isnotin;
			return exp;
		}
		public static Expression Between(string name,object lvalue,object rvalue)
		{
			return Between(name,lvalue,rvalue,false);
		}
		public static Expression Between(string name,object lvalue,object rvalue,bool isnotbetween)
		{
			BetweenExpression exp =new BetweenExpression(name,lvalue,rvalue);
			exp.IsNotBetween = isnotbetween;
			return exp;
		}
	}
}
