using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SolvoRa.Infrastructure.Data.Contexts;


#nullable disable

namespace SolvoRa.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20260504112457_FixNull_TodasTabelasV6")]
    public partial class FixNull_TodasTabelasV6 : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each table with a DAT_INCLUSAO column gets its own UPDATE built as dynamic SQL,
            // because a table name cannot be passed as a parameter. QUOTENAME brackets each name.
            // Any old ##tables is dropped first so a rerun does not fail on CREATE. A creation
            // date on or before 1900-01-01 counts as missing. It takes DAT_ALTERACAO when that is
            // later, otherwise GETDATE(). In the second UPDATE, each matching row takes its own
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

        /// <summary>
        /// Rollback does not restore the overwritten dates or users; it only drops the procedure.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // suppressTransaction runs this statement outside the migration transaction.
            migrationBuilder.Sql("DROP PROCEDURE IF EXISTS dbo.sp_FixNullValues;", suppressTransaction: true);
        }
    }
}
