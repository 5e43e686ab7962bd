/*
 * Session contract that ties a driver and connection string to a mapping container. It covers raw
 * command execution, transaction control, entity save/update/delete/load and list queries, plus
 * factories for query, insert, update and delete objects. MappingContainer.OpenSession produces an
 * implementation with Driver, ConnectionString and Container already assigned, so a caller can use
 * it straight away. It is IDisposable, so a caller can release it with a using block.
 */
using System;
using System.Data ;
using System.Collections ;
using ElteFen.Data.Expressions;
namespace ElteFen.Data {
    public interface IDataSession:IDisposable {
        /// <summary>
        /// Supplies the provider-specific connection, command and parameter objects the session
        /// works with.
        /// </summary>
        IDriver Driver {
            get;
            set;
        }

        string ConnectionString {
            get;
            set;
        }

        IDbConnection Connection {
            get;
        }

        IDbTransaction Transaction {
            get;
        }
        IDataReader ExecuteReader(IDbCommand cmd);
        object ExecuteScalar(IDbCommand cmd);
        int ExecuteNonQuery(IDbCommand cmd);
        DataSet ExecuteDataSet(IDbCommand cmd);
        /// <summary>
        /// Runs all the commands passed in one call; the method name is spelled as declared.
        /// </summary>
        void ExcuteCmds(params IDbCommand[] cmd);

        void Open();
        void Close();

        void BeginTran();
        void Commit();
        void RollBack();

        /// <summary>
        /// Supplies the ObjectMap for each entity type that the entity methods and the relation
        /// adapters look up.
        /// </summary>
        MappingContainer Container {
            get;
            set;
        }


        void Delete(object entity);
        void Save(object entity);
        void Update(object entity);
        /// <summary>
        /// The id is passed through ObjectMap.GetLoad as the entity argument of its builder.
        /// </summary>
        object Load(Type type, object id);
        IList List(Type type, IExpression expression);
        /// <summary>
        /// LoadInfo carries the row region, the relation kind to load and the ordering.
        /// </summary>
        IList List(Type type, IExpression expression, LoadInfo loadinfo);
        IList List(Type type, string query, object[] values);
        IList List(Type type, string query, object[] values, LoadInfo loadinfo);


        /// <summary>
        /// 查询返回DataSet对象
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        DataSet ExecuteDataSet(Type type, IExpression expression);

        DataSet ExecuteDataSet(Type type, string query, object[] values);
 

        /// <summary>
        /// 创建查询对象
        /// </summary>
        /// <returns></returns>
        IQuery CreateQuery(Table table);
        /// <summary>
        /// 创建批量删除对象
        /// </summary>
        /// <returns></returns>
        IDelete CreateDelete(Table table);
        /// <summary>
        /// 创建插入对象
        /// </summary>
        /// <returns></returns>
        IInsert CreateInsert(Table table);
        /// <summary>
        /// 创建更新对象
        /// </summary>
        /// <returns></returns>
        IUpdate CreateUpdate(Table table);

        /// <summary>
        /// 查询返回主键为KEY的字典集合
        /// </summary>
        /// <param name="type"></param>
        /// <param name="expression"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        IDictionary ListMap(Type type, IExpression expression, Property property);

    }
}
