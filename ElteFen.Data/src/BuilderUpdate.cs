/*
 * Builds an UPDATE that sets every mapped property column and matches the row by its key column.
 * Parameters are added property by property and then for the key, which is the order of the
 * placeholders in the statement. The first call writes the SQL and stores it in SQL_UPDATE. Later
 * calls rebind the entity's values in that same order against the cached text.
 */
using System;
using System.Data;
using System.Text;

namespace ElteFen.Data
{
	/// <summary>
	/// 创建生成Update的SQL语句的IDbCommand类
	/// </summary>
	internal class BuilderUpdate:BuilderBase
	{
		private object mEntity=null;
		public object Entity
		{
			get{return mEntity;}
			set{mEntity=value;}
		}
		
		/// <summary>
		/// Null until the first call; once it is set, the column list is never rebuilt.
		/// </summary>
		private string SQL_UPDATE=null;
		public override IDbCommand CreateCommand(IDriver driver,object entity)
		{
			if(SQL_UPDATE!=null)return CreateBySql(driver,entity);
			return doCreate(driver,entity);
		}
		private IDbCommand CreateBySql(IDriver driver,object entity)
		{
			IDbCommand cmd=driver.Command;
			cmd.CommandText=SQL_UPDATE;
			object value;
			foreach(Property pro in Map.Properties)
			{
				value=Map.GetValue(entity,pro);
				// Null values become DBNull.Value so the column is set to SQL NULL.
				if(value==null)value=DBNull.Value;
				cmd.Parameters.Add(driver.GetParameter(pro.ColnumName,value));
			}
			// The key is bound last, after the SET values, just as doCreate binds it.
			value=Map.GetValue(entity,Map.IDProperty);
			cmd.Parameters.Add(driver.GetParameter(Map.IDProperty.ColnumName,value));
			return cmd;
		}
		private IDbCommand doCreate(IDriver driver,object entity)
		{
			IDbCommand cmd=driver.Command;
			//UPDATE {0} Set {1} where {2}={3}
			//{0}---表名称
			StringBuilder colsqlbuilder=new StringBuilder();
			int num=0;
			object value;
			//UPDATE {0} Set col1=@col1,col2=@col2,col3=@col3 where {2}={3}
			foreach(Property pro in Map.Properties)
			{
				value=Map.GetValue(entity,pro);
				if(value==null)value=DBNull.Value;
				cmd.Parameters.Add(driver.GetParameter(pro.ColnumName,value));

				// Only the first property is written without a leading comma; num counts the
				// assignments already written.
				if(num==0)colsqlbuilder.Append(pro.ColnumName+"="+driver.FormatNameForParameter(pro.ColnumName));
				else colsqlbuilder.Append(","+pro.ColnumName+"="+driver.FormatNameForParameter(pro.ColnumName));
				num++;
			}
			
			//UPDATE {0} Set col1=@col1,col2=@col2,col3=@col3 where col0=@col0
			value=Map.GetValue(entity,Map.IDProperty);
			cmd.Parameters.Add(driver.GetParameter(Map.IDProperty.ColnumName,value));
			cmd.CommandText=string.Format("UPDATE {0} Set {1} where {2}={3}",Map.TableName,colsqlbuilder.ToString(),Map.IDProperty.ColnumName,driver.FormatNameForParameter(Map.IDProperty.ColnumName));
			// Caching the text sends every later call for this builder through CreateBySql.
			SQL_UPDATE=cmd.CommandText;
			return cmd;
		}
	}
}
