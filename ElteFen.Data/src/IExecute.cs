/*
 * Contract for running a command against a settable connection and transaction.
 */
using System.Data;


namespace ElteFen.Data
{
    interface IExecute
    {
        IDbConnection Connection { get; set; }
        IDbTransaction Transaction { get; set; }
        object Execute(IDbCommand cmd);
    }
}
