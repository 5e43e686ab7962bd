using ElteFen.Data.Expressions;

namespace ElteFen.Data
{
    /// <summary>
    /// 可执行开发
    /// </summary>
    public interface ISqlAccess
    {
        /// <summary>
        /// 表
        /// </summary>
        Table Table { get; set; }
        /// <summary>
        /// Session
        /// </summary>
        IDataSession Session { get; set; }
        /// <summary>
        /// 执行
        /// </summary>
        /// <returns></returns>
        int Execute();
    }
    /// <summary>
    /// 更新时候执行
    /// </summary>
    public interface IUpdate : ISqlAccess
    {
        /// <summary>
        /// Fields
        /// </summary>
        FieldValue[] Fields { get; set; }
        /// <summary>
        /// 表达式
        /// </summary>
        Expression Expreesion { get; set; }
    }
}
