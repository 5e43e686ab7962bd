/*
 * Builds a DELETE on the mapped table; CommandBuilder.AddCommandFilter appends the where clause
 * and parameters taken from Expression.
 */
using System.Data;
using ElteFen.Data.Expressions;

namespace ElteFen.Data
{
	/// <summary>
	/// 根据条件删序列的IDbCommand
	/// </summary>
	internal class BuilderDeletes:BuilderBase
	{
		private IExpression mExpression=null;

		public IExpression Expression
		{
			get{return mExpression;}
			set{mExpression=value;}
		}
		private const string SQL_DELETE="DELETE FROM {0}";
		public override IDbCommand CreateCommand(IDriver driver,object entity)
		{
			IDbCommand cmd=driver.Command;
			cmd.CommandText=string.Format(SQL_DELETE,Map.TableName);
			// With a null Expression no where clause is added, so the command deletes every row of
			// the table.
			CommandBuilder.AddCommandFilter(driver,cmd,Expression);
			return cmd;
		}
	}
}
