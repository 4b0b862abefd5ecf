/*
 * Declares the task-creation service. Every method takes the caller's TokenInfo and a TSqlContext,
 * so the database context is supplied from outside.
 */
using Telvenor.Data;
using Telvenor.Model.General;
using GalbeLor.Customer.Model;
using GalbeLor.Task.Api;
using GalbeLor.Task.Api.DTOs.Requests;

namespace GalbeLor.Task.Model.Interfaces
{
    public interface ITaskMasterService
    {
        System.Threading.Tasks.Task<long> CreateTransactionalAsync(
        TaskMasterTransactionalCreateRequest request,
            TokenInfo tokenInfo,
            TSqlContext dbcontext
        );

        /// <summary>
        /// Builds tasks from VwRutFrekansKisiMobil rows and returns a DonusModel. The
        /// returnQueryList flag is false unless the caller passes true.
        /// </summary>
        System.Threading.Tasks.Task<DonusModel> CreateByFrekansKisiInfoAsync(
        IEnumerable<VwRutFrekansKisiMobil> rutInfo, TokenInfo tokenInfo,
            TSqlContext dbcontext,
            bool returnQueryList = false
        );

        /// <summary>
        /// Takes the same input but returns a long instead of a DonusModel. KisiId defaults to 0
        /// when it is omitted.
        /// </summary>
        System.Threading.Tasks.Task<long> CreateByFrekansKisiInfoKisiIdAsync(
            IEnumerable<VwRutFrekansKisiMobil> rutInfo,
            TokenInfo tokenInfo,
            TSqlContext dbcontext,
            long KisiId = 0
            );
    }
}
