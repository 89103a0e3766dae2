using System;
using System.Threading.Tasks;
using DalnoZa.Data.Sql;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// Availability of one service on one site from a start date: from memory while fresh, or
    /// from the server.
    /// </summary>
    public interface IAvailabilityCache
    {
        AvailabilityQuery.BookingModel[] GetCached(ServiceType serviceType, int siteId, DateTime startDateUtc);
        Task<AvailabilityQuery.BookingModel[]> GetRemote(ServiceType serviceType, int siteId, DateTime startDateUtc, IProgress<bool> progress = null);
        void ClearCache();
    }
}
