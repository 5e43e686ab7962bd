/*
 * Wraps a TableField in SQL Server function calls by string formatting. Each method writes the
 * function text around the field's Name and returns a new TableField that keeps the original field
 * as its base. Results can be nested, for example YEAR around DATEADD, and compared with the
 * TableField operators to build filters. Datepart and type arguments are inserted as given, while
 * REPLACE quotes its string arguments and DATEDIFF writes its date as a literal.
 */
using System;

namespace ElteFen.Data.Expressions
{
	public class MSSqlMath
	{
		private MSSqlMath()
		{
		}
		/// <summary>
		/// CAST函数
		/// </summary>
		public static TableField CAST(TableField oper,string type)
		{
			// For example, a field named Price with type "int" gives a field named Cast(Price as
			// int).
			string name=  string.Format("Cast({0} as {1})",oper.Name,type);
			return new TableField(name,oper);
		}
		public static TableField ABS(TableField oper)
		{
			string name = string.Format("ABS({0})",oper.Name);
			return new TableField(name,oper);
		}
		public static TableField FLOOR(TableField oper)
		{
			string name = string.Format("FLOOR({0})",oper.Name);
			return new TableField(name,oper);
		}
		public static TableField CEILING(TableField oper)
		{
			string name = string.Format("CEILING({0})",oper.Name);
			return new TableField(name,oper);
		}

		public static TableField DATEADD(TableField oper,string datepart,int number)
		{
			// Arguments follow the SQL function's order, datepart then number then field, so field
			// Due with "day" and 7 gives DATEADD(day,7,Due).
			string name = string.Format("DATEADD({0},{1},{2})",datepart,number,oper.Name);
			return new TableField(name,oper);
		}
		public static TableField DATEDIFF(TableField oper,string datepart,System.DateTime enddate)
		{
			// The end date becomes a quoted ISO 8601 literal, which the server reads the same in
			// any culture.
			string name = string.Format("DATEDIFF ({0},{1},'{2}' )",datepart,oper.Name,enddate.ToString("yyyy-MM-ddTHH:mm:ss.fff",System.Globalization.CultureInfo.InvariantCulture));
			return new TableField(name,oper);
		}
		public static TableField DATENAME(string datepart,TableField oper)
		{
			string name = string.Format("DATENAME ( {0} ,{1} )",datepart,oper.Name);
			return new TableField(name,oper);
		}
		public static TableField DAY(TableField oper)
		{
			string name = string.Format("DAY ({0}) ",oper.Name);
			return new TableField(name,oper);
		}
		public static TableField MONTH(TableField oper)
		{
			string name = string.Format("MONTH ({0})",oper.Name);
			return new TableField(name,oper);
		}
		public static TableField YEAR(TableField oper)
		{
			string name = string.Format("YEAR ({0})",oper.Name);
			return new TableField(name,oper);
		}
		public static TableField LEFT(TableField oper,int length)
		{
			string name = string.Format("LEFT ({0},{1})",oper.Name,length);
			return new TableField(name,oper);
		}

		public static TableField LEN(TableField oper)
		{
			string name = string.Format("LEN ({0})",oper.Name);
			return new TableField(name,oper);
		}
		public static TableField REPLACE(TableField oper,string oldvalue,string newvalue)
		{
			// Single quotes are doubled so each value stays inside its literal; for example,
			// O'Neil is written as 'O''Neil'.
			string name = string.Format("REPLACE ({0} , '{1}' ,'{2}')",oper.Name,oldvalue.Replace("'","''"),newvalue.Replace("'","''"));
			return new TableField(name,oper);
		}
		public static TableField RIGHT(TableField oper,int length)
		{
			string name = string.Format("RIGHT ({0} ,{1})",oper.Name,length);
			return new TableField(name,oper);
		}
		public static TableField STR(TableField oper)
		{
			// The shorter overloads fill in a length of 10 and 0 decimal places, so STR on field x
			// gives STR ( x,10 ,0).
			return STR(oper,10);
		}
		public static TableField STR(TableField oper,int length)
		{
			return STR(oper,length,0);
		}
		public static TableField STR(TableField oper,int length,int fraction)
		{
			string name = string.Format("STR ( {0},{1} ,{2})",oper.Name,length,fraction);
			return new TableField(name,oper);
		}
		public static TableField SUBSTRING(TableField oper,int start,int length)
		{
			// start is written as given, and SQL Server's SUBSTRING counts characters from 1.
			string name = string.Format("SUBSTRING ({0}, {1} , {2} )",oper.Name,start,length);
			return new TableField(name,oper);
		}
	}
}
