/*
 * Builds a command that deletes one row by its key column, using the table name and key column
 * from Map. The first call formats the SQL and stores it in SQL_DELETE. Every later call reuses
 * that text and only binds the entity's current key value as a new parameter.
 */
using System.Data;

namespace ElteFen.Data
{
	/// <summary>
	/// 删除指定对象的DbCommand
	/// </summary>
	internal class BuilderDeleteObject:BuilderBase
	{
		private string SQL_DELETE=null;
		public override IDbCommand CreateCommand(IDriver driver,object entity)
		{
			// Once SQL_DELETE is set, the text is no longer rebuilt, even if Map changes.
			if(SQL_DELETE!=null)return CreateBySql(driver,entity);
			return doCreateCommand(driver,entity);
		}
		private IDbCommand CreateBySql(IDriver driver,object entity)
		{
			IDbCommand cmd=driver.Command;
			cmd.CommandText=SQL_DELETE;
			// The key value is read out of the entity object through the map.
			object value=Map.GetValue(entity,Map.IDProperty);
			cmd.Parameters.Add(driver.GetParameter(Map.IDProperty.ColnumName,value));
			return cmd;
		}
		private IDbCommand doCreateCommand(IDriver driver,object entity)
		{
			IDbCommand cmd=driver.Command;
			object value=Map.GetValue(entity,Map.IDProperty);
			cmd.Parameters.Add(driver.GetParameter(Map.IDProperty.ColnumName,value));
			//delete from {0} where {1}={2}
			//{0} 表名称
			//{1} 表格主键
			cmd.CommandText=string.Format("delete from {0} where {1}={2}",Map.TableName,Map.IDProperty.ColnumName,driver.FormatNameForParameter(Map.IDProperty.ColnumName));
			// Storing the text here is what sends every later call through CreateBySql.
			SQL_DELETE=cmd.CommandText;
			return cmd;
		}
	}
}
