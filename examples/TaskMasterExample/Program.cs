// The caller's part: a context on a SQLite file, its table, the three jobs, then Commit.
using GalbeLor.Customer.Model;
using GalbeLor.Task.Api.DTOs.Requests;
using GalbeLor.Task.Model.Entities;
using GalbeLor.Task.Services;
using Telvenor.Data;
using Telvenor.Model.General;

var service = new TaskMasterService();
var tokenInfo = new TokenInfo();
var rutInfo = new List<VwRutFrekansKisiMobil>
{
    new() { RutId = 3, CariId = 30, KisiId = 5, TaskTipId = 1, Aciklama = "Ziyaret" },
    new() { RutId = 4, CariId = 40, KisiId = 6, TaskTipId = 1, Aciklama = "Tahsilat" },
};
// Each insert below joins this context's transaction, so nothing reaches the temp file until
// Commit at the end.
using var dbcontext = new TSqlContext("Data Source=" + Path.GetTempFileName());
await dbcontext.ExecuteAsync(new TSqlExec { Sql = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")) });

// Prints the main task's id; its one sub task is saved once for person 7 and once for 8.
Console.WriteLine(await service.CreateTransactionalAsync(new TaskMasterTransactionalCreateRequest
{
    MainTask = new TaskMaster { TaskTipId = 1, Aciklama = "Ana" },
    SubTasks = new() { new TaskMaster { TaskTipId = 2, Aciklama = "Alt" } },
    HrKisiIds = new() { 7, 8 },
}, tokenInfo, dbcontext));
// Passing true makes the result carry each insert statement, printed below; kayit is the last
// row's id.
var donus = await service.CreateByFrekansKisiInfoAsync(rutInfo, tokenInfo, dbcontext, true);
Console.WriteLine(donus.kayit);
donus.execs.ForEach(exec => Console.WriteLine(exec.Sql));
// Person 9 replaces each row's own KisiId.
Console.WriteLine(await service.CreateByFrekansKisiInfoKisiIdAsync(rutInfo, tokenInfo, dbcontext, 9));
dbcontext.Commit();
