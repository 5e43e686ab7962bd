/*
 * Batch delete contract whose filter is held in Expreesion (name as spelled).
 */
using ElteFen.Data.Expressions ;
namespace ElteFen.Data {
    public interface IDelete : ISqlAccess {
        Expression Expreesion {
            get;
            set;
        }
    }
}
