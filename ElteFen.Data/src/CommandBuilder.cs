/*
 * Static helpers that build DELETE and SELECT commands for a table name and attach an IExpression
 * filter. AddCommandFilter is the shared step, and the builders call it too. It appends the
 * filter's where clause, copies the filter's parameters onto the command, and then clears the
 * expression state.
 */
using System;
using System.Data;
using ElteFen.Data.Expressions;
namespace ElteFen.Data
{
	internal class CommandBuilder
	{
		private const string SQL_DELETE="DELETE FROM {0} ";
		private const string SQL_SELECT="SELECT {0} FROM {1} ";
		#region ICommandBuilder 成员
		/// <summary>
		/// The private constructor leaves only the static members in use.
		/// </summary>
		private CommandBuilder()
		{
		}
		public static IDbCommand Delete(IDriver driver,string tableName,IExpression filter)
		{
			IDbCommand cmd=driver.Command;
			cmd.CommandText=string.Format(SQL_DELETE,tableName);
			AddCommandFilter(driver,cmd,filter);
			return cmd;
		}
		public static IDbCommand Query(IDriver driver,string table,string fields,IExpression filter)
		{
			IDbCommand cmd=driver.Command;
			cmd.CommandText=string.Format(SQL_SELECT,fields,table);
			AddCommandFilter(driver,cmd,filter);
			return cmd;
		}
		public static IDbCommand Query(IDriver driver,string table,IExpression filter)
		{
			// Selects all columns.
			return Query(driver,table,"*",filter);
		}

		#endregion
		#region ICommandBuilder 成员

		public static void AddCommandFilter(IDriver driver,IDbCommand cmd, IExpression filter)
		{
			if(filter!=null)
			{
				string sql=filter.GetFilter(driver);
				
				// A null or blank filter string adds no where clause, so the command covers the
				// whole table.
				if(sql!=null && sql.Trim()!="")cmd.CommandText+=" where "+sql;

				FieldCollection coll=filter.GetDataParams(driver);
				if(coll!=null && coll.Count>0)
				{
					foreach(FieldValue field in coll)
					{
						cmd.Parameters.Add(driver.GetParameter(field.Name,field.Value));
					}
				}
				// Both clears run only after the filter's parameters have been copied onto the
				// command.
				ElteFen.Data.Expressions.Expression.DoClear();
				filter.ClearParams();
			}
		}

		#endregion
	}
}
