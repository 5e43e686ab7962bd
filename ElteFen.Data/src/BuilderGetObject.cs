/*
 * Builds a select of all columns for the one row whose key column matches. Here entity is the key
 * value itself, not an entity object. The SQL text is formed on the first call and kept in
 * SQL_SELECT for every later call.
 */
using System.Data;

namespace ElteFen.Data
{
	/// <summary>
	/// 按主键查找的IDbCommand
	/// </summary>
	internal class BuilderGetObject:BuilderBase
	{
		private string SQL_SELECT=null;
		public override IDbCommand CreateCommand(IDriver driver,object entity)
		{
			if(SQL_SELECT!=null)return CreateBySql(driver,entity);
			return doCreateCommand(driver,entity);
		}

		private IDbCommand CreateBySql(IDriver driver,object entity)
		{
			IDbCommand cmd=driver.Command;
			cmd.CommandText=SQL_SELECT;
			// entity goes straight to GetParameter as the key value, unlike the delete builder,
			// which reads the key out of an object.
			cmd.Parameters.Add(driver.GetParameter(Map.IDProperty.ColnumName,entity));
			return cmd;
		}
		private IDbCommand doCreateCommand(IDriver driver,object entity)
		{
			IDbCommand cmd=driver.Command;
			cmd.Parameters.Add(driver.GetParameter(Map.IDProperty.ColnumName,entity));
			cmd.CommandText=string.Format("SELECT * FROM {0} where {1}={2}",Map.TableName,Map.IDProperty.ColnumName,driver.FormatNameForParameter(Map.IDProperty.ColnumName));
			SQL_SELECT=cmd.CommandText;
			return cmd;
		}
	}
}
