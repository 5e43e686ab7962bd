/*
 * Declares a driver hook that produces an expression from a session, a map and an expression.
 */
using ElteFen.Data.Expressions;

namespace ElteFen.Data
{
    public interface IDriverDetail
    {
        IExpression GetRegionID(IDataSession session, ObjectMap map, IExpression exp);
    }
}
