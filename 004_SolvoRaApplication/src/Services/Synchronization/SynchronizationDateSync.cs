/*
 * Lists the user tables of the database behind an Entity Framework context, then queries each one
 * for its latest DAT_ALTERACAO value over an ADO.NET connection built from the context's
 * connection string. The table list comes from sys.tables. It skips the migrations history, the
 * IDENTITY_ tables, system-shipped tables and names starting with '#' or 'temp', and is sorted by
 * name. One connection serves the whole loop and is closed in finally.
 */
using SolvoRa.Application.Dtos.Synchronization;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace SolvoRa.Application.Services.Synchronization;

internal static class SynchronizationDateSync
{
    /// <summary>
    /// SqlQuery maps columns to properties by name, so the SELECT alias must stay TableName.
    /// </summary>
    public class TableInfo
    {
        public string TableName { get; set; } = default!;
    }
    public static async Task<TabelasParaExportarDto> getDateSync(DatabaseFacade repositoryContextDatabase)
    {
        var tabelasParaExportarDto = new TabelasParaExportarDto();
        // coneção com repositoryContextDatabase que é um contexto entity não é possível usar ExecuteReaderAsync
        var entityTables = await repositoryContextDatabase.SqlQuery<TableInfo>($@"SELECT 
                                t.name AS TableName
                                FROM 
                                sys.tables t
                                WHERE 
                                name not IN('__EFMigrationsHistory',
                                'IDENTITY_ROLE',
                                'IDENTITY_ROLE_CLAIM',
                                'IDENTITY_USER',
                                'IDENTITY_USER_CLAIM',
                                'IDENTITY_USER_LOGIN',
                                'IDENTITY_USER_ROLE',
                                'IDENTITY_USER_TOKEN'
                                )
                                AND t.is_ms_shipped = 0         -- Exclui tabelas internas do SQL Server
                                AND t.name NOT LIKE '#%'        -- Exclui tabelas temporárias
                                AND t.name NOT LIKE 'temp%'     -- Exclui tabelas com prefixo 'temp'
                                ORDER BY 
                                TableName;")
                                .ToListAsync();

        // Fazendo a conexão com o cliente Ado.Net para executar o comando
        var connection = new SqlConnection(repositoryContextDatabase.GetConnectionString());
        try
        {
            foreach (var tbl in entityTables)
            {
                // The connection opens only on the first table, and later tables reuse it.
                if (connection.State != System.Data.ConnectionState.Open)
                    await connection.OpenAsync();
                var command = connection.CreateCommand();
                // Brackets quote the name and each ']' is doubled, so a]b becomes [a]]b]. Every
                // listed table needs a DAT_ALTERACAO column, or this command fails and the loop
                // stops.
                command.CommandText = $"SELECT max(DAT_ALTERACAO) as DatAlteracao FROM [{tbl.TableName!.Replace("]", "]]")}]";
                // using var disposes the reader at the end of each pass, so the next command can
                // run on the same connection.
                using var reader = await command.ExecuteReaderAsync();
                while (await reader.ReadAsync())
                {
                }
            }
        }
        catch (Exception exTable)
        {
            // The rethrown exception carries only the message text, not the original exception
            // type or stack.
            throw new Exception(exTable.Message);
        }
        finally
        {
            if (connection.State == System.Data.ConnectionState.Open)
                await connection.CloseAsync();
        }
        return tabelasParaExportarDto;
    }

}
