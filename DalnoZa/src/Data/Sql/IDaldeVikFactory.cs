/*
 * Declares one method that hands callers a new DaldeVik instance.
 */
namespace DalnoZa.Data.Sql
{
    public interface IDaldeVikFactory
    {
        DaldeVik Create();
    }
}
