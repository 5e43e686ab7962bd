/*
 * Wraps one ADO.NET connection and optional transaction obtained from an IDriver, runs commands on
 * them, and maps entities to tables through Container. Each Execute method first attaches the
 * current connection and transaction to the command. The call order matters: set Driver and
 * ConnectionString, call Open, optionally call BeginTran and then Commit or RollBack, and finally
 * Close or Dispose. Entity methods check that the type is mapped, fetch its ObjectMap, and then
 * either build commands from the map or go through Query and DeleteCommand objects bound to this
 * session.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using ElteFen.Data.Expressions;
namespace ElteFen.Data
{
	/// <summary>
	/// 指定关系数据源的连接
	/// </summary>
	public class DataSession:MarshalByRefObject,IDataSession
	{
		#region 成员变量
		private IDriver mDriver;
		private string mConnectionString;
		private IDbConnection mConnection;
		/// <summary>
		/// Null outside BeginTran and the Commit or RollBack that follows it.
		/// </summary>
		private IDbTransaction mTransaction;
		#endregion
		#region DataSession 成员
		public DataSession()
		{
		}
		public DataSession(IDriver driver)
		{
			Driver=driver;
		}

		public IDriver Driver
		{
			get{return mDriver;}
			set{mDriver=value;}
		}

		public string ConnectionString
		{
			get{return mConnectionString;}
			set{mConnectionString=value;}
		}
		public IDbConnection Connection
		{
			get{return mConnection;}
		}
		public IDbTransaction Transaction
		{
			get{return mTransaction;}
		}
		#region 辅助对象

		public IDataReader ExecuteReader(IDbCommand cmd)
		{
			SetCommandState(cmd);
			return cmd.ExecuteReader();
		}

		/// <summary>
		/// Runs before every execute so that a command built elsewhere picks up this session's
		/// connection and, when a transaction is open, that transaction.
		/// </summary>
		private void SetCommandState(IDbCommand cmd)
		{
			cmd.Connection=mConnection;
			if(mTransaction!=null)cmd.Transaction=mTransaction;
		}
		public object ExecuteScalar(IDbCommand cmd)
		{
			SetCommandState(cmd);
			return cmd.ExecuteScalar();
		}

		public int ExecuteNonQuery(IDbCommand cmd)
		{
			SetCommandState(cmd);
			return cmd.ExecuteNonQuery();
		}

		public DataSet ExecuteDataSet(IDbCommand cmd)
		{
			SetCommandState(cmd);
			IDbDataAdapter adapter=Driver.DataAdapter;
			adapter.SelectCommand=cmd;
			DataSet ds=new DataSet();
			// Fill loads the command's results into a new DataSet.
			adapter.Fill(ds);
			return ds;
		}

		public void ExcuteCmds(params IDbCommand[] cmd)
		{
			// A null array does nothing. The commands run in turn, and an exception stops the ones
			// that remain.
			if(cmd!=null)
			{
				foreach(IDbCommand item in cmd)ExecuteNonQuery(item);
			}
		}

		/// <summary>
		/// Driver must be set first. Each Open releases the previous connection and opens a new one.
		/// </summary>
		public void Open()
		{
			if(mConnection!=null)mConnection.Dispose();
			mConnection=Driver.Connection;
			mConnection.ConnectionString=ConnectionString;
			mConnection.Open();
		}
		public void Close()
		{
			// Needs a prior Open. Any open transaction is disposed without a Commit and then
			// forgotten.
			mConnection.Close();
			if(mTransaction!=null)mTransaction.Dispose();
			mTransaction=null;
		}

		public void BeginTran()
		{
			// Needs an open connection. SetCommandState then attaches this transaction to every
			// later command.
			mTransaction=mConnection.BeginTransaction();
		}
		public void Commit()
		{
			// Commit and RollBack need a prior BeginTran. Both clear the field, so later commands
			// run without a transaction.
			mTransaction.Commit();
			mTransaction.Dispose();
			mTransaction=null;
		}
		public void RollBack()
		{
			mTransaction.Rollback();
			mTransaction.Dispose();
			mTransaction=null;
		}
		#endregion
		#endregion
		#region IDisposable 成员
		public void Dispose()
		{
			CDispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// The connection is closed and released on every call, including from the finalizer. The
		/// component is disposed only once, and only when disposing is true.
		/// </summary>
		private void CDispose(bool disposing)
		{
			if(mConnection!=null)
			{
				if(mConnection.State!=ConnectionState.Closed)mConnection.Close();
				mConnection.Dispose();
				mConnection=null;
			}
			// If disposing equals true, dispose all managed
			// and unmanaged resources.
			if(!disposed)
			{
				if(disposing)
					// Dispose managed resources.
					component.Dispose();
			}
			disposed=true;
		}
		~DataSession()      
		{         

			// The finalizer passes false so that the managed component is left alone.
			CDispose(false);
		}
		#endregion

		#region Private

		// Track whether Dispose has been called.
		private bool disposed = false;

		// The component to interact with unmanaged resources.
		private Component component = 
			new Component();


		#endregion

		#region IDataSession 成员

		private MappingContainer mContainer=null;
		public MappingContainer Container
		{
			get{return mContainer;}
			set{mContainer=value;}
		}

		public void Delete(Object entity)
		{
			Type type=entity.GetType();
			CheckType(type);

			ObjectMap map=Container[type];
			// Without a key property there is nothing to match the row on, so error 202 is thrown.
			if(map.IDProperty==null)throw new MappingError(202);
			DeleteCommand cmd=new DeleteCommand();
			cmd.Table=new Table(map.TableName);
			cmd.Expreesion=Exps.Eq(map.IDProperty.ColnumName,map.GetValue(entity,map.IDProperty));
			cmd.Session=this;
			cmd.Execute();
		}

		private void CheckType(Type type)
		{
			// Throws error 201 for any type not registered in Container.Mappings.
			if(!Container.Mappings.Contains(type))throw new MappingError(201);
		}
		public void Save(Object entity)
		{
			Type type=entity.GetType();
			CheckType(type);
			doSave(entity,(ObjectMap)Container.Mappings[type]);
		}

		private void doSave(Object entity,ObjectMap map)
		{
			object id=null;

			IDbCommand cmd=Driver.Command;
			if(map.IDProperty!=null && map.IDProperty.ValueExpression!=null && !map.IDProperty.GetValueAfterInsert)
			{
				cmd.CommandText=map.IDProperty.ValueExpression;
				id=ExecuteScalar(cmd);//从其它系统中获取主键
				map.SetValue(entity,map.IDProperty,Convert.ChangeType(id,map.IDProperty.RunTimeProperty.PropertyType));
			}
			ExecuteNonQuery(map.GetInsert(entity,Driver));
			if(map.IDProperty!=null && map.IDProperty.ValueExpression!=null && map.IDProperty.GetValueAfterInsert)
			{
				cmd.CommandText=map.IDProperty.ValueExpression;
				id=ExecuteScalar(cmd);//从其它系统中获取主键
				map.SetValue(entity,map.IDProperty,Convert.ChangeType(id,map.IDProperty.RunTimeProperty.PropertyType));
			}
		}

		public void Update(Object entity)
		{
			Type type=entity.GetType();
			CheckType(type);
			doUpdate(entity,(ObjectMap)Container.Mappings[type]);
		}

		private void doUpdate(Object entity,ObjectMap map)
		{
			if(map.IDProperty==null)throw new MappingError(202);
			// The update matches the row by its key, so a map without a key throws error 202.
			ExecuteNonQuery(map.GetUpdate(entity,Driver));
		}

		public Object Load(Type type,Object id)
		{
			CheckType(type);
			return doLoad(id,(ObjectMap)Container.Mappings[type]);
		}

		private Object doLoad(object id,ObjectMap map)
		{
			Object ret=null;
			if(map.IDProperty==null)throw new MappingError(202);
			IExpression exp=Exps.Eq(map.IDProperty.ColnumName,id);
			IList lst=doList(map,exp,null);
			if(lst.Count>0)ret=lst[0];
			return ret;
		}

		public IList List(Type type,IExpression expression)
		{
			CheckType(type);
			// Casting null to LoadInfo selects the three-argument overload.
			return List(type,expression,(LoadInfo)null);
		}

		/// <summary>
		/// Unlike the two-argument overload, this one does not check that the type is mapped.
		/// </summary>
		public IList List(Type type,IExpression expression,LoadInfo loadinfo)
		{
			return doList((ObjectMap)Container.Mappings[type],expression,loadinfo);
		}

		public IList List(Type type,string query,object[] values,LoadInfo loadinfo)
		{
			// The query string and its values are wrapped in a SqlExpression, which then serves as
			// the filter.
			SqlExpression exp=new SqlExpression(query,values);
			return List(type,exp,loadinfo);
		}
		public IList List(Type type,string query,object[] values)
		{
			SqlExpression exp=new SqlExpression(query,values);
			return List(type,exp);
		}

		private IList doList(ObjectMap map,IExpression expression,LoadInfo loadinfo)
		{
			Query query=new Query();
			query.Table=new Table(map.TableName);
			query.Expreesion=expression;
			query.Session=this;
			if(loadinfo!=null)
			{
				query.OrderBy=loadinfo.OrderBy;
				return query.List(map.ObjectType,loadinfo.Region,loadinfo.RelationType);
			}
			return query.List(map.ObjectType);
		}

		/// <summary>
		/// 返回类型的映射列表
		/// </summary>
		public IDictionary ListMap(Type type,IExpression expression,Property property)
		{
			CheckType(type);
			return doListMap((ObjectMap)Container.Mappings[type],expression,property);
		}
		private IDictionary doListMap(ObjectMap map,IExpression expression,Property property)
		{
			IDbCommand cmd=CommandBuilder.Query(Driver,map.TableName,expression);
			Hashtable mps=new Hashtable();
			object entity;
			IDataReader reader=ExecuteReader(cmd);
			try
			{
				while(reader.Read())
				{
					entity=map.Bind(reader);
					mps.Add(map.GetValue(entity,property),entity);
				}
					
			}
			finally
			{
				// The reader is disposed even when binding a row fails.
				if(reader!=null)reader.Dispose();
			}
			return mps;
		}

		public DataSet ExecuteDataSet(Type type,IExpression expression)
		{
			CheckType(type);
			return doListDS((ObjectMap)Container.Mappings[type],expression);
		}
		public DataSet ExecuteDataSet(Type type,string query,object[] values)
		{
			SqlExpression exp=new SqlExpression(query,values);
			return ExecuteDataSet(type,exp);
		}
		private DataSet doListDS(ObjectMap map,IExpression expression)
		{
			Query query=new Query();
			query.Table=new Table(map.TableName);
			query.Expreesion=expression;
			query.Session=this;
			return query.ExecuteDataSet();
		}

		public IQuery CreateQuery(Table table)
		{
			Query qry=new Query(table);
			qry.Session=this;
			return qry;
		}
		public IDelete CreateDelete(Table table)
		{
			DeleteCommand qry=new DeleteCommand();
			qry.Table=table;
			qry.Session=this;
			return qry;
		}

		public IInsert CreateInsert(Table table)
		{
			InsertCommand qry=new InsertCommand();
			qry.Table=table;
			qry.Session=this;
			return qry;
		}
		public IUpdate CreateUpdate(Table table)
		{
			UpdateCommand qry=new UpdateCommand();
			qry.Table=table;
			qry.Session=this;
			return qry;
		}
		#endregion
	}
}
