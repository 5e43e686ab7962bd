using System.Data;

namespace ElteFen.Data {
    /// <summary>
    /// IDriver对不同数据库访问对象的参数进行了规范化
    /// 由他产生相应的数据库相关访问对象
    /// </summary>
    public interface IDriver {
        /// <summary>
        /// 返回连接对象
        /// </summary>
        IDbConnection Connection {
            get;
        }

        /// <summary>
        /// 返回数据集适配器对象
        /// </summary>
        IDbDataAdapter DataAdapter {
            get;
        }

        /// <summary>
        /// 返回命令对象
        /// </summary>
        IDbCommand Command {
            get;
        }

        /// <summary>
        /// 创建参数对象
        /// </summary>
        /// <returns></returns>
        IDataParameter GetParameter();
        /// <summary>
        /// Name is passed without the prefix; each driver decides whether to add it.
        /// </summary>
        IDataParameter GetParameter(string name, object value);
        IDataParameter GetParameter(string name, object value, ParameterDirection direction);

        /// <summary>
        /// 系统参数前缀
        /// </summary>
        string NamedPrefix {
            // Prefix used for parameter names in SQL text, such as "@" or ":".
            get;
        }
        /// <summary>
        /// 返回带系统前缀的参数
        /// </summary>
        /// <param name="parametername"></param>
        /// <returns></returns>

        string FormatNameForParameter(string parametername);
    }
}
