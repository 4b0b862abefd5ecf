/*
 * Saves task rows through the caller's context, whose Commit or disposal decides whether they
 * persist. The transactional create saves the main task first, then each sub task once per person
 * under its id. Both route methods share one private loop that inserts one task per route row.
 */
using Telvenor.Data;
using Telvenor.Model.General;
using GalbeLor.Customer.Model;
using GalbeLor.Task.Api;
using GalbeLor.Task.Api.DTOs.Requests;
using GalbeLor.Task.Model.Entities;
using GalbeLor.Task.Model.Interfaces;

namespace GalbeLor.Task.Services
{
    /// <summary>
    /// Writes only through the caller's context: it never opens, commits or disposes one.
    /// </summary>
    public class TaskMasterService : ITaskMasterService
    {
        public async System.Threading.Tasks.Task<long> CreateTransactionalAsync(TaskMasterTransactionalCreateRequest request, TokenInfo tokenInfo, TSqlContext dbcontext)
        {
            // The main row must be saved first, since its returned id becomes each sub task's
            // MasterId.
            long masterId = await dbcontext.ExecuteAsync(dbcontext.Insert(request.MainTask));
            foreach (long kisiId in request.HrKisiIds)
            {
                // Each sub task object is reused for every person; Insert reads its values at call
                // time, so 2 persons and 1 sub task give 2 rows.
                foreach (TaskMaster subTask in request.SubTasks)
                {
                    subTask.MasterId = masterId;
                    subTask.KisiId = kisiId;
                    await dbcontext.ExecuteAsync(dbcontext.Insert(subTask));
                }
            }
            return masterId;
        }

        public System.Threading.Tasks.Task<DonusModel> CreateByFrekansKisiInfoAsync(IEnumerable<VwRutFrekansKisiMobil> rutInfo, TokenInfo tokenInfo, TSqlContext dbcontext, bool returnQueryList = false)
        {
            return CreateByFrekansKisiInfo(rutInfo, dbcontext, returnQueryList, 0);
        }

        public async System.Threading.Tasks.Task<long> CreateByFrekansKisiInfoKisiIdAsync(IEnumerable<VwRutFrekansKisiMobil> rutInfo, TokenInfo tokenInfo, TSqlContext dbcontext, long KisiId = 0)
        {
            return (await CreateByFrekansKisiInfo(rutInfo, dbcontext, false, KisiId)).kayit;
        }

        /// <summary>
        /// Saves one task a route row, for kisiId when it is not 0, else for the row's own person.
        /// </summary>
        private async System.Threading.Tasks.Task<DonusModel> CreateByFrekansKisiInfo(IEnumerable<VwRutFrekansKisiMobil> rutInfo, TSqlContext dbcontext, bool returnQueryList, long kisiId)
        {
            var donus = new DonusModel { execs = returnQueryList ? new List<TSqlExec>() : null };
            foreach (VwRutFrekansKisiMobil rut in rutInfo)
            {
                // With kisiId 9 both sample rows are saved for person 9; with 0 they keep persons
                // 5 and 6.
                TSqlExec exec = dbcontext.Insert(new TaskMaster
                {
                    TaskTipId = rut.TaskTipId,
                    Aciklama = rut.Aciklama,
                    KisiId = kisiId != 0 ? kisiId : rut.KisiId,
                    CariId = rut.CariId,
                    RutId = rut.RutId
                });
                // kayit is overwritten each pass, ending as the last inserted row's id; for two
                // rows into a fresh table it is 2.
                donus.kayit = await dbcontext.ExecuteAsync(exec);
                donus.execs?.Add(exec);
            }
            return donus;
        }
    }
}
