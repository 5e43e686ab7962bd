/*
 * Inserts one row into Table from an array of name and value pairs, binding each value as a
 * parameter named after its column. Execute checks Table and Fields, builds the command, runs it
 * on Session and returns the affected row count.
 */
using System.Text;
using System.Data;
using ElteFen.Data.Expressions;

namespace ElteFen.Data
{
	/// <summary>
	/// SQL Insert语句解析
	/// </summary>
	public class InsertCommand:IInsert,ISqlAccess
	{
		private FieldValue[] mFields=null;
		private Table  mTable=null;
		private IDataSession mSession=null;
		public FieldValue[] Fields
		{
			get{return mFields;}
			set{mFields=value;}
		}

		public Table Table
		{
			get{return mTable;}
			set{mTable=value;}
		}


		public IDataSession Session
		{
			get{return mSession;}
			set{mSession=value;}
		}

		public int Execute()
		{
			// Error 210 is thrown when there is no table, and error 203 when there are no fields.
			if (Table==null) throw new MappingError(210);
			if(Fields==null || Fields.Length==0)throw new MappingError(203);
			return Session.ExecuteNonQuery(CreateCommand());
		}

		private IDbCommand CreateCommand()
		{
			StringBuilder sbFields=new StringBuilder();
			StringBuilder sbparams=new StringBuilder();
			IDbCommand cmd=Session.Driver.Command;
			int i;
			// Example: fields A=1 and B=null into T, with @-style names, give Insert Into T(A,B)
			// Values(@A,@B). Values go to the driver unchanged, so null is not turned into DBNull
			// here the way BuilderInsert does it.
			for(i=0;i<Fields.Length;i++)
			{
				if(i==0)
				{
					sbFields.Append(Fields[i].Name);
					sbparams.Append(Session.Driver.FormatNameForParameter(Fields[i].Name));
				}
				else
				{
					sbFields.Append(","+Fields[i].Name);
					sbparams.Append(","+Session.Driver.FormatNameForParameter(Fields[i].Name));
				}
				cmd.Parameters.Add(Session.Driver.GetParameter(Fields[i].Name,Fields[i].Value));
			}
			cmd.CommandText="Insert Into "+Table.Name+"("+sbFields.ToString()+") Values("+sbparams.ToString()+")";
			return cmd;
		}
	}
}
