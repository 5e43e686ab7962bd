/*
 * Builds an INSERT for one entity from its ObjectMap. The key column comes first, unless its value
 * is fetched after the insert, and then each mapped property; each value is bound as a parameter
 * named after its column. The first call assembles the column and placeholder lists and stores the
 * statement in SQL_INSERT. Later calls bind parameters in the same key-then-properties order and
 * reuse that text, so the binding order has to match the cached column order.
 */
using System;
using System.Data;
using System.Text;
namespace ElteFen.Data
{
	/// <summary>
	/// 创建生成Insert的SQL语句的IDbCommand类
	/// </summary>
	internal class BuilderInsert:BuilderBase
	{
		/// <summary>
		/// Null until the first call, then holds the full statement for this builder.
		/// </summary>
		private string SQL_INSERT=null;
		public override IDbCommand CreateCommand(IDriver driver,object entity)
		{
			if(SQL_INSERT!=null)return CreateBySql(driver,entity);
			return doCreate(driver,entity);
		}
		private IDbCommand CreateBySql(IDriver driver,object entity)
		{
			IDbCommand cmd=driver.Command;
			object value;
			// The key is bound unless it is fetched after the insert, as doCreate writes it.
			if(Map.IDProperty!=null && !Map.IDProperty.GetValueAfterInsert)
			{
				value=Map.GetValue(entity,Map.IDProperty);
				cmd.Parameters.Add(driver.GetParameter(Map.IDProperty.ColnumName,value));
			}
			foreach(Property pro in Map.Properties)
			{
				value=Map.GetValue(entity,pro);
				// Null property values are bound as DBNull.Value, so the column is written as SQL
				// NULL and no placeholder is left without a parameter.
				if(value==null)cmd.Parameters.Add(driver.GetParameter(pro.ColnumName,DBNull.Value));
				else cmd.Parameters.Add(driver.GetParameter(pro.ColnumName,value));
			}
			cmd.CommandText=SQL_INSERT;
			return cmd;
		}
		private IDbCommand doCreate(IDriver driver,object entity)
		{
			IDbCommand cmd=driver.Command;
			object value;
			// Counts columns already written; while it is zero, the next column is appended
			// without a leading comma.
			int num=0;
			StringBuilder sbuilder=new StringBuilder();//添加一个Append()方法载字符串生成器之后。不用再创建一个新对象，它会继续使用对象缓冲区中的空间。
			StringBuilder builder=new StringBuilder();
			// The key column is written unless it is fetched after the insert. num then counts it,
			// so the first ordinary column gets a leading comma.
			if(Map.IDProperty!=null && !Map.IDProperty.GetValueAfterInsert)//如果是主键
			{
				sbuilder.Append(Map.IDProperty.ColnumName);
				builder.Append(driver.FormatNameForParameter(Map.IDProperty.ColnumName));
				
				value=Map.GetValue(entity,Map.IDProperty);//取得主键的值
				cmd.Parameters.Add(driver.GetParameter(Map.IDProperty.ColnumName,value));
				num++;
			}
			foreach(Property pro in Map.Properties)
			{
				value=Map.GetValue(entity,pro);
				if(value==null)cmd.Parameters.Add(driver.GetParameter(pro.ColnumName,DBNull.Value));
				else cmd.Parameters.Add(driver.GetParameter(pro.ColnumName,value));
				if(num==0)
				{
					sbuilder.Append(pro.ColnumName);
					builder.Append(driver.FormatNameForParameter(pro.ColnumName));
				}
				else
				{
					sbuilder.Append(","+pro.ColnumName);
					builder.Append(","+driver.FormatNameForParameter(pro.ColnumName));
				}

				num++;
			}
			// Example: for table T with key Id and properties A and B, and a driver that formats
			// names as @name, this gives INSERT INTO T(Id,A,B) VALUES(@Id,@A,@B). If the key is
			// fetched after the insert, it is left out, giving INSERT INTO T(A,B) VALUES(@A,@B).
			SQL_INSERT="INSERT INTO "+Map.TableName+"("+sbuilder.ToString()+") VALUES("+builder.ToString()+")";
			cmd.CommandText=SQL_INSERT;
			return cmd;
		}
	}
}
