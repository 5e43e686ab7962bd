/*
 * Query contract: a filter in Expreesion, select, order-by and group-by field lists, and execution
 * either to entity lists or to a DataSet. The List overloads differ only in which row region and
 * which relations are loaded along with the entities.
 */
using ElteFen.Data.Expressions;
using System.Collections ;
using System.Data;
using System;

namespace ElteFen.Data {
    public interface IQuery : ISqlAccess {
        IExpression Expreesion {
            get;
            set;
        }

        IList List(Type entityType);
        IList List(Type entityType, LoadRegion region, LoadRelationType relationtype);
        IList List(Type entityType, LoadRegion region, params Type[] relationtypes);
        DataSet ExecuteDataSet();

        TableField[] Selects {
            get;
            set;
        }
        TableField[] OrderBy {
            get;
            set;
        }

        TableField[] GroupBy {
            get;
            set;
        }
    }
}
