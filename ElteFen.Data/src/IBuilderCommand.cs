/*
 * Contract for building a database command from one entity through a driver.
 */
using System.Data ;
namespace ElteFen.Data {
    public interface IBuilderCommand {
        IDbCommand CreateCommand(IDriver driver, object entity);
    }
}
