/*
 * Maps the LoteProducao entity onto the LOTE_PRODUCAO table through the ConfigureOtherProperties
 * override. It names its columns, puts the primary key on RowId and an index on CodPropriedade,
 * and links each record to one Propriedade whose LoteProducaos collection holds it.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class LoteProducaoConfiguration : EntityBaseConfiguration<LoteProducao>
{
    /// <summary>
    /// Configuração específica da LoteProducao
    /// </summary>
    public override void ConfigureOtherProperties(EntityTypeBuilder<LoteProducao> builder)
    {
        builder.ToTable("LOTE_PRODUCAO");

        builder.HasIndex(e => e.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.LOTE_PRODUCAO");

        // EF never generates RowId, so it must be assigned before a new LoteProducao is saved.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(x => x.CodLoteProducao)
            .HasColumnName("COD_LOTE_PRODUCAO");

        builder.Property(x => x.NmLoteProducao)
            .HasColumnName("NM_LOTE_PRODUCAO");

        builder.Property(x => x.DatRecomendacao)
            .HasColumnName("DAT_RECOMENDACAO");

        builder.Property(x => x.CodPropriedade)
            .HasColumnName("COD_PROPRIEDADE");

        builder.Property(x => x.DscRecomendacao)
            .HasColumnName("DSC_RECOMENDACAO");

        // With ClientSetNull, deleting a tracked Propriedade makes EF null CodPropriedade on
        // loaded LoteProducao entities. The database constraint does not cascade, so rows that are
        // not loaded still block the delete.
        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.LoteProducaos)
            .HasForeignKey(d => d.CodPropriedade)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.LOTE_PRODUCAO_dbo.PROPRIEDADE_COD_PROPRIEDADE");
    }
}
