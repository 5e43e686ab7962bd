/*
 * Builds and runs a SELECT over one Table with an optional filter, select list, group-by and
 * order-by. Results come back either as a DataSet or as entities bound through the ObjectMap of a
 * given type. For entity lists, rows outside a LoadRegion are skipped while reading. After the
 * reader closes, the requested relation adapters load related data using the same filter. Session
 * must be assigned before any list or execute call, since every path reads Session.Driver or
 * Session.Container.
 */
using System.Text ;
using System;
using System.Collections ;
using System.Data ;
using ElteFen.Data.Expressions ;

namespace ElteFen.Data {
	public class Query: IQuery {
		public Query(){}
		public Query(Table table){
		    Table=table;
		}
		
		
        private Table mTable;
        public Table Table {
            get {
                return mTable;
            }
            set {
                mTable = value;
            }
        }

        private IDataSession mSession;
        public IDataSession Session {
            get {
                return mSession;
            }
            set {
                mSession = value;
            }
        }

        private TableField[] mSelects = null;
        public TableField[] Selects {
            get {
                return mSelects;
            }
            set {
                mSelects = value;
            }
        }
        private TableField[] mOrderBy = null;
        public TableField[] OrderBy {
            get {
                return mOrderBy;
            }
            set {
                mOrderBy = value;
            }
        }

        private TableField[] mGroupBy = null;
        public TableField[] GroupBy {
            get {
                return mGroupBy;
            }
            set {
                mGroupBy = value;
            }
        }

        /// <summary>
        /// Starts as an empty Expression, so a Query without a filter still has one to pass on.
        /// </summary>
        private IExpression mExpreesion = new Expression();
        public IExpression Expreesion {
            get {
                return mExpreesion;
            }
            set {
                mExpreesion = value;
            }
        }

        private IDbCommand CreateCommand(IDriver driver) {
            StringBuilder sb = new StringBuilder();
            // Selected names are joined with commas; with none selected, a RelationTable selects
            // its own table's columns via "name.*" and any other table selects "*".
            if (Selects != null && Selects.Length > 0) {
                for (int i = 0; i < Selects.Length; i++) {
                    if (i == 0) sb.Append(Selects[i].Name);
                    else sb.Append("," + Selects[i].Name);
                }
            }
            else if (Table is RelationTable) sb.Append(Table.GetTableName() + ".*");
            else sb.Append("*");


            // Group By and Order By are appended after this text, so they follow the filter.
            // Example: GroupBy [A] and OrderBy [B] add " Group By A Order By B".
            IDbCommand cmd = CommandBuilder.Query(driver, Table.Name, sb.ToString(), Expreesion);
            if (GroupBy != null && GroupBy.Length > 0) {
                sb.Remove(0, sb.Length);
                for (int i = 0; i < GroupBy.Length; i++) {
                    if (i == 0) sb.Append(" Group By " + GroupBy[i].Name);
                    else sb.Append("," + GroupBy[i].Name);
                }
                cmd.CommandText += sb.ToString();
            }
            if (OrderBy != null && OrderBy.Length > 0) {
                sb.Remove(0, sb.Length);
                for (int i = 0; i < OrderBy.Length; i++) {
                    if (i == 0) sb.Append(" Order By " + OrderBy[i].Name);
                    else sb.Append("," + OrderBy[i].Name);
                }
                cmd.CommandText += sb.ToString();
            }
            return cmd;
        }
        /// <summary>
        /// 装入查询返回值转变的容器集合
        /// </summary>
        /// <param name="entityType"></param>
        /// <returns></returns>
        public IList List(Type entityType) {
            return List(entityType, new LoadRegion(), LoadRelationType.None);
        }
        /// <summary>
        /// 装入查询返回值转变的容器集合
        /// </summary>
        /// <param name="entityType">类型</param>
        /// <param name="region">返回查询的行</param>
        /// <param name="relationtype">装入关系类型</param>
        /// <returns></returns>
        public IList List(Type entityType, LoadRegion region, LoadRelationType relationtype) {

            if (relationtype == LoadRelationType.None) return doList(entityType, region, null);
            // All passes the map's relation list itself, so every relation adapter runs.
            if (relationtype == LoadRelationType.All) return doList(entityType, region, Session.Container[entityType].Relations);
            ArrayList list = new ArrayList();
            IRelation adrp = null;
            foreach (IRelation item in Session.Container[entityType].Relations) {
                // Child keeps only Childs adapters; every other value reaching here keeps only
                // Parent adapters.
                if (relationtype == LoadRelationType.Child) adrp = item as Childs;
                else adrp = item as Parent;
                if (adrp != null) list.Add(adrp);

            }
            return doList(entityType, region, list);
        }

        /// <summary>
        /// 装入查询返回值转变的容器集合
        /// <param name="entityType">类型</param>
        /// <param name="region">返回查询的行</param>
        /// <param name="relationtype">装入关系类型</param>
        /// <returns></returns>
        public IList List(Type entityType, LoadRegion region, params Type[] relationtypes) {
            if (relationtypes == null || relationtypes.Length == 0)
                return doList(entityType, region, null);

            Hashtable types = new Hashtable();
            // A Type passed twice makes Hashtable.Add throw an ArgumentException.
            foreach (Type t in relationtypes) types.Add(t.ToString(), t.ToString());
            ArrayList list = new ArrayList();
            foreach (IRelation item in Session.Container[entityType].Relations) {
                // Relations are matched by the related type's full name string.
                if (types.ContainsKey(item.PalType.ToString()))
                    list.Add(item);
            }
            return doList(entityType, region, list);
        }
        /// <summary>
        /// 处理
        /// </summary>
        /// <param name="entityType">类型</param>
        /// <param name="region">返回查询的行</param>
        /// <param name="relationtype">装入关系类型</param>
        /// <returns></returns>
        private IList doList(Type entityType, LoadRegion region, IList relations) {
            ObjectMap info = Session.Container[entityType];
            LoadRegion region1 = null;
            // A null region means every row up to the default end index.
            if (region != null) region1 = region;
            else region1 = new LoadRegion();
            ArrayList list = new ArrayList();
            int count = 0;
            using (IDataReader reader = Session.ExecuteReader(CreateCommand(Session.Driver))) {
                while (reader.Read()) {
                    // Indices are inclusive at both ends: start 2 and end 4 keep rows 2, 3 and 4.
                    // Rows before the start are still read and discarded, and reading stops at the
                    // first row past the end.
                    if (count >= region1.StartIndex && count <= region1.EndIndex) list.Add(info.Bind(reader));
                    else if (count > region1.EndIndex) break;
                    count++;
                }
            }
            // Relations run only after the reader is disposed, so their own queries do not overlap
            // this one.
            if (relations != null && relations.Count > 0) {
                foreach (IRelation adapter in relations) {
                    // Each adapter receives the whole list and the query's filter, which Parent
                    // adds to its own lookup query.
                    adapter.Load(Session, list, Expreesion);
                }
            }
            return list;
        }

        /// <summary>
        /// 执行所有的SQL语句
        /// </summary>
        /// <returns></returns>
        public DataSet ExecuteDataSet() {
            return Session.ExecuteDataSet(CreateCommand(Session.Driver));
        }
        public int  Execute() {
            return  Session.ExecuteNonQuery(CreateCommand(Session.Driver));
        }
	}	
}
