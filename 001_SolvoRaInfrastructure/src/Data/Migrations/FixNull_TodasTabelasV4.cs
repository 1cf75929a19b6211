/*
 * Repairs audit columns in every table that has a DAT_INCLUSAO column, except the excluded name,
 * by running raw T-SQL from the migration. Up gathers the matching table names into a global temp
 * table, walks them with a cursor, and runs two dynamic UPDATEs on each table. Down only drops a
 * stored procedure.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SolvoRa.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(SolvoRa.Infrastructure.Data.Contexts.SolvoRaDbContext))]
    [global::Microsoft.EntityFrameworkCore.Migrations.Migration("20260427145530_FixNull_TodasTabelasV4")]
    public partial class FixNull_TodasTabelasV4 : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {

            // The temp table is dropped before it is created, so a rerun after a failure does not
            // stop on an existing table. SQL Server evaluates all SET expressions against
            // pre-update values, so DAT_INCLUSAO takes the old DAT_ALTERACAO. For example, NULL
            // inclusion and 2020-05-01 alteration become 2020-05-01 and now. The second UPDATE
            // copies COD_USUARIO_ALTERACAO into rows whose COD_USUARIO_INCLUSAO matches the GUID
            // literal. Both UPDATEs restamp DAT_ALTERACAO.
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

        /// <inheritdoc />
        protected override void Down(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Passing true as suppressTransaction runs the DROP outside the migration transaction.
            // The values Up changed are not put back.
            migrationBuilder.Sql(@"DROP PROCEDURE IF EXISTS dbo.sp_FixNullValues;", true);
        }
    }
}
