/*
 * Builds aggregate columns by wrapping a field's Name in Sum, Min, Max, Count or Avg and keeping
 * the field as the base. For example, Sum on field Amount gives a field named Sum(Amount).
 */
namespace ElteFen.Data.Expressions
{
	public class SqlMath
	{
		public static TableField Sum(TableField field)
		{
			return new TableField("Sum(" + field.Name + ")",field);
		}
		public static TableField Min(TableField field)
		{
			return new TableField("Min(" + field.Name + ")",field);
		}
		public static TableField Max(TableField field)
		{
			return new TableField("Max(" + field.Name + ")",field);
		}
		public static TableField Count(TableField field)
		{
			return new TableField("Count(" + field.Name + ")",field);
		}
		public static TableField Avg(TableField field)
		{
			return new TableField("Avg(" + field.Name + ")",field);
		}
		public SqlMath()
		{
		}
	}
}
