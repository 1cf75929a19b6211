/*
 * An Entity Framework Core migration that backfills audit columns with raw T-SQL. It finds every
 * table that has a DAT_INCLUSAO column and loops over them with a cursor, running two dynamic
 * updates per table. Down only drops a stored procedure.
 */
using SolvoRa.Infrastructure.Data.Contexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SolvoRa.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20260610103836_FixNull_TodasTabelasV7")]
    public partial class FixNull_TodasTabelasV7 : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The global temp table is dropped before it is created so a rerun does not fail. SET
            // expressions read pre-update values, so DAT_INCLUSAO gets the old DAT_ALTERACAO even
            // though that column is overwritten in the same statement. For example, a row with a
            // null DAT_INCLUSAO and a DAT_ALTERACAO after 1900 keeps that date as its
            // DAT_INCLUSAO.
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
            // The true argument runs the drop outside the migration transaction.
            migrationBuilder.Sql("DROP PROCEDURE IF EXISTS dbo.sp_FixNullValues;", true);
        }
    }
}
