/*
 * Maps OvLeiteLoteProducao to OV_LEITE_LOTE_PRODUCAO with a name and a recommendation date and
 * text. Each row belongs to one Propriedade through an indexed CodPropriedade foreign key.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteLoteProducaoConfiguration : EntityBaseConfiguration<OvLeiteLoteProducao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteLoteProducao> builder)
    {
        builder.ToTable("OV_LEITE_LOTE_PRODUCAO");

        builder.HasIndex(e => e.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        // The column lacks the OV_LEITE prefix that the property name carries, so raw SQL must use
        // COD_LOTE_PRODUCAO.
        builder.Property(e => e.CodOvLeiteLoteProducao).HasColumnName("COD_LOTE_PRODUCAO");
        builder.Property(e => e.NmLoteProducao).HasColumnName("NM_LOTE_PRODUCAO");
        builder.Property(e => e.DatRecomendacao).HasColumnName("DAT_RECOMENDACAO");
        builder.Property(e => e.DscRecomendacao).HasColumnName("DSC_RECOMENDACAO");
        builder.Property(e => e.CodPropriedade).HasColumnName("COD_PROPRIEDADE");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_LOTE_PRODUCAO");
        // RowId, not the lot code, is the key, and it is never generated, so it must be set before
        // insert.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // With no OnDelete given, deleting a Propriedade follows EF Core's default for this
        // foreign key's nullability.
        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.OvLeiteLoteProducaos)
            .HasForeignKey(d => d.CodPropriedade)
            .HasConstraintName("FK_dbo.OV_LEITE_LOTE_PRODUCAO_dbo.PROPRIEDADE_COD_PROPRIEDADE");
    }
}
