/*
 * A column reference, or any SQL expression text, used to build filters. Comparison operators
 * combine it with a value into Exps comparison nodes, and arithmetic operators join two fields
 * into bracketed text. At, As, ASC and DESC return new fields with changed text, and each such
 * field keeps the field it came from as BaseOperator. Set pairs the name with a value as a
 * FieldValue.
 */
using System.Collections;

namespace ElteFen.Data.Expressions
{
	public class TableField
	{
		private string _Name;
		private TableField mBaseOperator = null;
		/// <summary>
		/// TableField初始化一个新的类静态字段从一个数据表。
		/// </summary>
		public TableField(string name)
		{
			_Name = name;
		}
		public TableField(string name,TableField basefield)
		{
			_Name = name;
			mBaseOperator = basefield;
		}
		internal TableField BaseOperator
		{
			get { return mBaseOperator; }
		}
		/// <summary>
		/// 属性名
		/// </summary>
		public string Name
		{
			get { return _Name; }
		}
		/// <summary>
		/// 等于运算
		/// </summary>
		public static Expression operator ==(TableField a, object b)
		{
			// == and != build Expression objects instead of testing equality, so comparing a
			// TableField with null this way also gives a filter, not a bool.
			return(Exps.Eq(a.Name,b));
		}
		public static Expression operator !=(TableField a, object b)
		{
			return(Exps.NotEq(a.Name,b));
		}
		public static Expression operator >(TableField a, object b)
		{
			// Rt and Le mean greater and less, so > maps to Rt and < maps to Le.
			return(Exps.Rt(a.Name,b));
		}
		public static Expression operator <(TableField a, object b)
		{
			return(Exps.Le(a.Name,b));
		}
		public static Expression operator >=(TableField a, object b)
		{
			return(Exps.RtEq(a.Name,b));
		}
		public static Expression operator <=(TableField a, object b)
		{
			return(Exps.LeEq(a.Name,b));
		}
		public static TableField operator *(TableField a, TableField b)
		{
			
			// Arithmetic results are bracketed and have no base field; for example, Price * Qty
			// gives (Price * Qty).
			return new TableField("(" + a.Name + " * " + b.Name + ")");
		}
		public static TableField operator /(TableField a, TableField b)
		{
			return new TableField("(" + a.Name + "/" + b.Name + ")");
		}
		public static TableField operator -(TableField a, TableField b)
		{
			return new TableField("(" + a.Name + "-" + b.Name + ")");
		}
		public static TableField operator +(TableField a, TableField b)
		{
			return new TableField("(" + a.Name + "+" + b.Name + ")");
		}
		public TableField As(string name)
		{
			// The alias follows after a space, so Price.As("p") gives Price p.
			return new TableField(this.Name + " " + name,this);
		}
		public TableField At(Table table)
		{
			// This uses table.Name, which for a RelationTable includes its join text.
			return new TableField(table.Name + "." + Name,this);
		}
		public TableField ASC
		{
			get { return new TableField(Name+" ASC ",this); }
		}
		public TableField DESC
		{
			get { return new  TableField(Name + " DESC ",this); }
		}
		public Expression Like(string value)
		{
			return Exps.Like(Name,value);
		}
		public Expression Match(string value)
		{
			// The value is wrapped in % on both sides, so Match("ab") tests like %ab%; any % or _
			// inside the value still act as wildcards.
			return Like("%" + value + "%");
		}
		/// <summary>
		/// in关键字表达式
		/// </summary>
		public Expression In(IList b)
		{
			return Exps.In(Name,b);
		}
		/// <summary>
		/// not in关键字表达式
		/// </summary>
		public Expression NotIn(IList b)
		{
			return Exps.In(Name,b,true);
		}
		public Expression In(Table table,Expression exp)
		{
			// With no field given, the subquery selects a column with this field's own name.
			return In(table, this, exp);
		}
		public Expression NotIn(Table table,Expression exp)
		{
			return NotIn(table, this, exp);
		}
		public Expression In(Table table,TableField field,Expression exp)
		{
			// The inner filter becomes the subquery's where-clause; a null exp is skipped by Add,
			// which leaves no where.
			Expression exp1 =new InTableFieldExpression(Name,table.Name,field.Name);
			exp1.Add(exp);
			return exp1;
		}
		public Expression NotIn(Table table,TableField field,Expression exp)
		{
            InTableFieldExpression exp1 = new InTableFieldExpression(Name, table.Name, field.Name);
            exp1.Add(exp);
			exp1.IsNotIn=true;
			return exp1;
		}
		public Expression Between(object lvalue,object rvalue)
		{
			return Exps.Between(Name,lvalue,rvalue);
		}
		public  Expression NotBetween(object lvalue,object rvalue)
		{
			return Exps.Between(Name,lvalue,rvalue,true);
		}
		/// <summary>
		/// 设置属性值
		/// </summary>
		public FieldValue Set(object value)
		{
			return new FieldValue(Name,value);
		}
	}
}
