namespace ElteFen.Data.Expressions
{
    /// <summary>
    /// 运算类型
    /// </summary>
    public enum UniteType
    {
        /// <summary>
        /// 或
        /// </summary>
        Or,
        /// <summary>
        /// 和
        /// </summary>
        And
    }
    /// <summary>
    /// 表达式对象接口
    /// </summary>
    public interface IExpression
    {
        /// <summary>
        /// 获取过滤条件
        /// </summary>
        string GetFilter(IDriver driver);
        /// <summary>
        ///  获取过滤条件的数据参数集
        /// </summary>
        FieldCollection GetDataParams(IDriver driver);
        /// <summary>
        /// 添加表达式，和
        /// </summary>
        void Add(UniteType unittype, params IExpression[] expressions);
        /// <summary>
        /// 添加表达式，或
        /// </summary>
        void Add(params IExpression[] expressions);
        /// <summary>
        /// 清空编译时候生成的参数
        /// </summary>
        void ClearParams();
    }
}
