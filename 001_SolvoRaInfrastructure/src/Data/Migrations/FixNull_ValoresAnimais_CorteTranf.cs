using Microsoft.EntityFrameworkCore.Infrastructure;
using SolvoRa.Infrastructure.Data.Contexts;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SolvoRa.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20260417012020_FixNull_ValoresAnimais_CorteTranf")]
    public partial class FixNull_ValoresAnimais_CorteTranf : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // In a row matching either condition, the creation date and the creator each take
            // the last-modified value only where they hold the default, so a valid creator stays
            // when only the date is the default. Rows whose last-modified values are themselves
            // defaults stay unchanged in effect.
            migrationBuilder.Sql(@"
                UPDATE CORTE_TRANSFERENCIA
                SET DAT_INCLUSAO = CASE WHEN DAT_INCLUSAO = '0001-01-01 00:00:00' THEN DAT_ALTERACAO ELSE DAT_INCLUSAO END
                    , COD_USUARIO_INCLUSAO = CASE WHEN COD_USUARIO_INCLUSAO = '00000000-0000-0000-0000-000000000000' THEN COD_USUARIO_ALTERACAO ELSE COD_USUARIO_INCLUSAO END  
                WHERE DAT_INCLUSAO = '0001-01-01 00:00:00' OR COD_USUARIO_INCLUSAO = '00000000-0000-0000-0000-000000000000';");

            // Same rule as the transfer table; the two statements are independent, so their order
            // does not matter.
            migrationBuilder.Sql(@"
                    UPDATE CORTE_VALORES_ANIMAIS
                    SET DAT_INCLUSAO = CASE WHEN DAT_INCLUSAO = '0001-01-01 00:00:00' THEN DAT_ALTERACAO ELSE DAT_INCLUSAO END
                    , COD_USUARIO_INCLUSAO = CASE WHEN COD_USUARIO_INCLUSAO = '00000000-0000-0000-0000-000000000000' THEN COD_USUARIO_ALTERACAO ELSE COD_USUARIO_INCLUSAO END
                    WHERE DAT_INCLUSAO = '0001-01-01 00:00:00' OR COD_USUARIO_INCLUSAO = '00000000-0000-0000-0000-000000000000';");

        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }
    }
}
