using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteTipoOperacaoMovimentacaoConfiguration : EntityBaseConfiguration<OvLeiteTipoOperacaoMovimentacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteTipoOperacaoMovimentacao> builder)
    {
        builder.ToTable("OV_LEITE_TIPO_OPERACAO_MOVIMENTACAO");

        builder.Property(e => e.CodOvLeiteTipoOperacaoMovimentacao).HasColumnName("COD_OV_LEITE_TIPO_OPERACAO_MOVIMENTACAO");
        builder.Property(e => e.DscNome).HasColumnName("DSC_NOME");

        // The key constraint gets an explicit name, and with ValueGeneratedNever the RowId values
        // come from the application rather than the database.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_TIPO_OPERACAO_MOVIMENTACAO");
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
