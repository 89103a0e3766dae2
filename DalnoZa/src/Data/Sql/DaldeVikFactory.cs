/*
 * Factory whose Create call returns a new DaldeVik instance each time.
 */
using Microsoft.EntityFrameworkCore;

namespace DalnoZa.Data.Sql
{
    internal class DaldeVikFactory : IDaldeVikFactory
    {
        public DaldeVik Create() => new DaldeVik();
    }
}
