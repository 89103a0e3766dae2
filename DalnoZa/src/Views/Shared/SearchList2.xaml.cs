/*
 * Settable record of a search's area and entity ids, Data.Sql service type and hint.
 */
using ServiceType = DalnoZa.Data.Sql.ServiceType;

namespace DalnoZa.Views.Shared
{
    public class SearchState
    {
        public int AreaId { get; set; }

        public int EntityId { get; set; }

        public ServiceType ServiceType { get; set; }

        public string Hint { get; set; }
    }
}
