/*
 * Runs each service method against a SQLite file made fresh for each test by the constructor and
 * schema script, committing through Committed and then reading the table back over a separate
 * connection with Rows. Expected rows follow save order, so ids start at 1 in every test.
 */
using System.ComponentModel.DataAnnotations;
using GalbeLor.Customer.Model;
using GalbeLor.Task.Api.DTOs.Requests;
using GalbeLor.Task.Model.Entities;
using GalbeLor.Task.Services;
using Microsoft.Data.Sqlite;
using Telvenor.Data;
using Telvenor.Model.General;
using Xunit;

public class TaskMasterServiceTests
{
    private readonly TaskMasterService service = new();
    private readonly TokenInfo tokenInfo = new();
    private readonly string connectionString = "Data Source=" + Path.GetTempFileName();
    private readonly List<VwRutFrekansKisiMobil> rutInfo = new()
    {
        new() { RutId = 3, CariId = 30, KisiId = 5, TaskTipId = 1, Aciklama = "Ziyaret" },
        new() { RutId = 4, CariId = 40, KisiId = 6, TaskTipId = 1, Aciklama = "Tahsilat" },
    };

    public TaskMasterServiceTests()
    {
        using var connection = new SqliteConnection(connectionString);
        connection.Open();
        new SqliteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")), connection).ExecuteNonQuery();
    }

    // Each row saved as "MasterId KisiId RutId Durum", in the order saved.
    private List<string> Rows()
    {
        using var connection = new SqliteConnection(connectionString);
        connection.Open();
        using var reader = new SqliteCommand("SELECT MasterId, KisiId, RutId, Durum FROM TblTaskMaster ORDER BY Id", connection).ExecuteReader();
        var rows = new List<string>();
        while (reader.Read())
        {
            // A NULL column prints as an empty string, so "   0" is a row with only Durum set.
            rows.Add($"{reader[0]} {reader[1]} {reader[2]} {reader[3]}");
        }
        return rows;
    }

    private static TaskMasterTransactionalCreateRequest Request(string subAciklama) => new()
    {
        MainTask = new TaskMaster { TaskTipId = 1, Aciklama = "Ana" },
        SubTasks = new() { new TaskMaster { TaskTipId = 2, Aciklama = subAciklama } },
        HrKisiIds = new() { 7, 8 },
    };

    /// <summary>
    /// Commits before the context is disposed; disposal alone would drop the job's rows.
    /// </summary>
    private async Task<T> Committed<T>(Func<TSqlContext, Task<T>> job)
    {
        using var dbcontext = new TSqlContext(connectionString);
        T result = await job(dbcontext);
        dbcontext.Commit();
        return result;
    }

    [Fact]
    public async Task CreateTransactional_SavesEachSubTaskForEachPerson()
    {
        Assert.Equal(1, await Committed(db => service.CreateTransactionalAsync(Request("Alt"), tokenInfo, db)));
        // Main task first with no master or person, then the sub task once per person under master
        // 1.
        Assert.Equal(new[] { "   0", "1 7  0", "1 8  0" }, Rows());
    }

    [Fact]
    public async Task CreateByFrekansKisiInfo_ReturnsLastIdAndStatementsOnlyWhenAsked()
    {
        var donus = await Committed(db => service.CreateByFrekansKisiInfoAsync(rutInfo, tokenInfo, db, true));
        Assert.Equal(2, donus.kayit);
        // Parameters are kept per statement, so the two returned execs carry RutId 3 and 4 in row
        // order.
        Assert.Equal(new object[] { 3L, 4L }, donus.execs.Select(e => e.Parameters["@RutId"]));
        // Without the flag execs is null, yet both rows are still saved, giving four rows in all.
        Assert.Null((await Committed(db => service.CreateByFrekansKisiInfoAsync(rutInfo, tokenInfo, db))).execs);
        Assert.Equal(new[] { " 5 3 0", " 6 4 0", " 5 3 0", " 6 4 0" }, Rows());
    }

    [Fact]
    public async Task CreateByFrekansKisiInfoKisiId_AssignsKisiIdUnlessZero()
    {
        Assert.Equal(2, await Committed(db => service.CreateByFrekansKisiInfoKisiIdAsync(rutInfo, tokenInfo, db, 9)));
        // KisiId left at 0 keeps each row's own person, 5 and 6; ids continue at 3 and 4, so 4
        // comes back.
        Assert.Equal(4, await Committed(db => service.CreateByFrekansKisiInfoKisiIdAsync(rutInfo, tokenInfo, db)));
        Assert.Equal(new[] { " 9 3 0", " 9 4 0", " 5 3 0", " 6 4 0" }, Rows());
    }

    [Fact]
    public async Task InvalidTask_ThrowsAndLeavesNoRowOnceDisposed()
    {
        using (var dbcontext = new TSqlContext(connectionString))
        {
            // The test expects validation in Insert to reject the empty sub task description after
            // the main task is already inserted.
            var error = await Assert.ThrowsAsync<ValidationException>(() => service.CreateTransactionalAsync(Request(""), tokenInfo, dbcontext));
            Assert.Equal("Aciklama Alanı boş olamaz!", error.Message);
        }
        // Disposing without Commit rolled back the main task's insert too, so the table stays
        // empty.
        Assert.Empty(Rows());
    }
}
