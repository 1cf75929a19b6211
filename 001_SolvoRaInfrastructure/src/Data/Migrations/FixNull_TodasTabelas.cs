#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20260417213540_FixNull_TodasTabelas")]
    public partial class FixNull_TodasTabelas : Migration
    {
        /// <summary>
        /// Applies to every table that has a DAT_INCLUSAO column, which is expected to also carry
        /// DAT_ALTERACAO, COD_USUARIO_INCLUSAO and COD_USUARIO_ALTERACAO.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The global temp table is dropped before it is created so a rerun does not fail on
            // CREATE. In each UPDATE, the SET expressions read values from before the update, so
            // DAT_INCLUSAO copies the old DAT_ALTERACAO before it is stamped. Dates on or before
            // 1900-01-01 count as placeholders and become GETDATE(). The creator update gives each
            // row still holding the placeholder ID its own alteration user.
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
                   SET @sql = 'UPDATE ' + @tableName +
                   ' SET DAT_INCLUSAO = CASE
                       WHEN DAT_ALTERACAO IS NULL OR DAT_ALTERACAO <= ''1900-01-01''
                       THEN GETDATE()
                       ELSE DAT_ALTERACAO
                     END
                   , DAT_ALTERACAO = GETDATE()
                   WHERE DAT_INCLUSAO IS NULL
                      OR DAT_INCLUSAO <= ''1900-01-01'''
                   EXEC (@sql)

                   SET @sql = 'UPDATE ' + @tableName +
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
            // This only drops the procedure. The dates and user IDs changed by Up stay as they
            // are.
            migrationBuilder.Sql(@"DROP PROCEDURE IF EXISTS dbo.sp_FixNullValues;", true);
        }
    }
}
