/*
 * Builds an UPDATE that sets only the named Fields to their given values.
 * CommandBuilder.AddCommandFilter then appends the where clause and its parameters from
 * Expression. Nothing is cached, so each call rebuilds the text.
 */
using System.Text;
using System.Data;
using ElteFen.Data.Expressions;

namespace ElteFen.Data
{
	/// <summary>
	/// 根据指定的段名的修改IDbCommand
	/// </summary>
	internal class BuilderUpdateField:BuilderBase
	{
		private const string SQL_UPDATE="UPDATE {0} {1} ";
		private FieldCollection mFields;

		public FieldCollection Fields
		{
			get{return mFields;}
			set{mFields=value;}
		}


		private IExpression mExpression=null;

		public IExpression Expression
		{
			get{return mExpression;}
			set{mExpression=value;}
		}

		public override IDbCommand CreateCommand(IDriver driver,object entity)
		{
			//UPDATE {0} SET {1} WHERE {2}
			IDbCommand cmd=driver.Command;
			StringBuilder builder=new StringBuilder();
			for(int i=0;i<Fields.Count;i++)
			{
				// The first field opens the set clause and later ones are joined with a comma.
				// Example: fields A=1 and B=2 with @-style names give set A=@A ,B=@B.
				if(i==0)builder.Append(" set "+Fields[i].Name+"="+driver.FormatNameForParameter(Fields[i].Name));
				else builder.Append(" ,"+Fields[i].Name+"="+driver.FormatNameForParameter(Fields[i].Name));
				
				cmd.Parameters.Add(driver.GetParameter(Fields[i].Name,Fields[i].Value));
			}
			cmd.CommandText=string.Format(SQL_UPDATE,Map.TableName,builder.ToString());
			// Field parameters are added before the filter's parameters; a null Expression adds no
			// where clause and updates every row.
			CommandBuilder.AddCommandFilter(driver,cmd,Expression);
			return cmd;
		}
	}
}
