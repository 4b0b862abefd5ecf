/*
 * Bundles a long value with a list of TSqlExec items, returned by CreateByFrekansKisiInfoAsync.
 */
using Telvenor.Data;

namespace GalbeLor.Task.Api
{
    public class DonusModel
    {
        public long kayit { get; set; }

        public List<TSqlExec> execs { get; set; }
    }
}
