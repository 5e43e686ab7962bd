/*
 * Pattern comparison rendered as name like parameter; any wildcards must be part of the value
 * itself.
 */
namespace ElteFen.Data.Expressions
{
	/// <summary>
	/// LikeExpression 表示一个Like表达式
	/// </summary>
    public class LikeExpression : BaseExpression
	{
		public LikeExpression()
		{
		}
		public LikeExpression(string name,object value)
		{
			Name = name;
			Value = value;
		}
		protected override string GetCompareType()
		{
			return " like ";
		}
    }
}
