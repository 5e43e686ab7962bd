/*
 * Deletes rows from Table through the session's driver, using Expreesion as the filter; a null
 * filter deletes every row. Session and Table must be set before Execute, which returns the row
 * count from ExecuteNonQuery.
 */
using System.Data;
using ElteFen.Data.Expressions;
namespace ElteFen.Data
{
	/// <summary>
	/// SQL Delete语句解析
	/// </summary>
	public class DeleteCommand:IDelete,ISqlAccess
	{
		private Expression mExpression=null;
		private Table mTable=null;
		private IDataSession mSession;


		public Expression Expreesion
		{
			get{return mExpression;}
			set{mExpression=value;}
		}

		public Table Table
		{
			get{return mTable;}
			set{mTable=value;}
		}

		#region ISqlAccess 成员

		public IDataSession Session
		{
			get{return mSession;}
			set{mSession=value;}
		}

		#endregion

		#region ISqlAccess 成员



		public int Execute()
		{
			IDbCommand cmd=CommandBuilder.Delete(Session.Driver,Table.Name,Expreesion);
			return Session.ExecuteNonQuery(cmd);
		}

		#endregion

	}
}
