// Stand-in for the Telvenor framework's data layer, on SQLite, written from this project's callers.
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;
using Microsoft.Data.Sqlite;
using Telvenor.Model.General;

namespace Telvenor.Data
{
    /// <summary>
    /// One SQL statement: its text and its parameters, name to value.
    /// </summary>
    public class TSqlExec
    {
        public string Sql { get; set; }

        public Dictionary<string, object> Parameters { get; set; } = new();
    }

    /// <summary>
    /// An open connection and the transaction that its writes join. Dispose without Commit drops them.
    /// </summary>
    public class TSqlContext : IDisposable
    {
        private readonly SqliteConnection connection;
        private readonly SqliteTransaction transaction;

        public TSqlContext(string connectionString)
        {
            connection = new SqliteConnection(connectionString);
            connection.Open();
            transaction = connection.BeginTransaction();
        }

        /// <summary>
        /// Validates the entity, then builds an INSERT into its [Table] over its own properties.
        /// </summary>
        public TSqlExec Insert(ModelBase entity)
        {
            Validator.ValidateObject(entity, new ValidationContext(entity), true);
            Type type = entity.GetType();
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            var exec = new TSqlExec();
            foreach (var property in properties)
            {
                exec.Parameters["@" + property.Name] = property.GetValue(entity);
            }
            exec.Sql = $"INSERT INTO {type.GetCustomAttribute<TableAttribute>().Name} ({string.Join(", ", properties.Select(p => p.Name))}) VALUES ({string.Join(", ", exec.Parameters.Keys)})";
            return exec;
        }

        /// <summary>
        /// Runs the statement in the transaction and returns the new row's id.
        /// </summary>
        public async Task<long> ExecuteAsync(TSqlExec exec)
        {
            using var command = new SqliteCommand(exec.Sql + "; SELECT last_insert_rowid();", connection, transaction);
            foreach (var parameter in exec.Parameters)
            {
                command.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
            }
            return (long)await command.ExecuteScalarAsync();
        }

        public void Commit() => transaction.Commit();

        public void Dispose()
        {
            transaction.Dispose();
            connection.Dispose();
        }
    }
}
