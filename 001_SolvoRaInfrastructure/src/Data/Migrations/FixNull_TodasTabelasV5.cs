using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SolvoRa.Infrastructure.Data.Contexts;

#nullable disable

namespace SolvoRa.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20260428184628_FixNull_TodasTabelasV5")]
    public partial class FixNull_TodasTabelasV5 : Migration
    {
        /// <summary>
        /// Runs once per table that has a DAT_INCLUSAO column. Down does not restore the
        /// overwritten values.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A leftover global ##tables from an interrupted run is dropped first so CREATE TABLE
            // does not fail. Dates on or before 1900-01-01 count as missing; that is what a zero
            // datetime becomes in SQL Server. In the first UPDATE, DAT_INCLUSAO reads the old
            // DAT_ALTERACAO, because SQL Server evaluates SET expressions against pre-update
            // values. In the second UPDATE, each placeholder row takes its own
            // COD_USUARIO_ALTERACAO.
            migrationBuilder.Sql(@"
                DECLARE @tableName VARCHAR(255)
                DECLARE @sql NVARCHAR(MAX)

                IF OBJECT_ID('tempdb..##tables') IS NOT NULL
                    DROP TABLE ##tables;
                CREATE TABLE ##tables (TableName nvarchar(max))

                INSERT INTO ##tables (TableName)
                   SELECT C.TABLE_NAME
                   FROM   INFORMATION_SCHEMA.COLUMNS c
                   WHERE  c.COLUMN_NAME = 'DAT_INCLUSAO'
                   AND    c.TABLE_NAME <> 'dbo.USUARIO_CATEGORIA_'
                   ORDER BY c.TABLE_NAME

                DECLARE cur CURSOR FOR
                   SELECT TableName FROM ##tables
                OPEN cur
                FETCH NEXT FROM cur INTO @tableName
                WHILE @@FETCH_STATUS = 0 BEGIN
                   SET @sql = 'UPDATE ' + QUOTENAME(@tableName) +
                   ' SET DAT_INCLUSAO = CASE
                       WHEN DAT_ALTERACAO IS NULL OR DAT_ALTERACAO <= ''1900-01-01''
                       THEN GETDATE()
                       ELSE DAT_ALTERACAO
                     END
                   , DAT_ALTERACAO = GETDATE()
                   WHERE DAT_INCLUSAO IS NULL
                      OR DAT_INCLUSAO <= ''1900-01-01'''
                   EXEC (@sql)

                   SET @sql = 'UPDATE ' + QUOTENAME(@tableName) +
                   ' SET COD_USUARIO_INCLUSAO = COD_USUARIO_ALTERACAO
                   , DAT_ALTERACAO = GETDATE()
                   WHERE COD_USUARIO_INCLUSAO = ''00000000-0000-0000-0000-000000000000'''
                   EXEC (@sql)

                   FETCH NEXT FROM cur INTO @tableName
                END
                CLOSE cur
                DEALLOCATE cur

                IF OBJECT_ID('tempdb..##tables') IS NOT NULL
                    DROP TABLE ##tables;
            ");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The true argument runs the statement outside the migration transaction.
            migrationBuilder.Sql("DROP PROCEDURE IF EXISTS dbo.sp_FixNullValues;", true);
        }
    }
}
