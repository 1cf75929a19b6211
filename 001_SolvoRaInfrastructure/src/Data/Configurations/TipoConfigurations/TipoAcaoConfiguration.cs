/*
 * Maps the TipoAcao entity to the TIPO_ACAO table, naming its columns and its RowId key, and links
 * each row to a Propriedade through CodPropriedade.
 */
using SolvoRa.Domain.Entities.Planejamento;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations
{
    internal class TipoAcaoConfiguration : EntityBaseConfiguration<TipoAcao>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<TipoAcao> builder)
        {
            builder.ToTable("TIPO_ACAO");

            // The index is not unique, so many action types can share one property code, and it
            // serves lookups by CodPropriedade.
            builder.HasIndex(x => new { x.CodPropriedade })
                  .HasDatabaseName("IX_COD_PROPRIEDADE");

            builder.Property(x => x.DscTipoAcao)
                  .HasColumnName("DSC_TIPO_ACAO");

            builder.Property(x => x.CodTipoAcao)
                  .HasColumnName("COD_TIPO_ACAO");

            builder.Property(x => x.CodPropriedade)
                  .HasColumnName("COD_PROPRIEDADE");

            builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_ACAO");

            // EF Core never generates RowId, so every new row must carry its own value before
            // saving.
            builder.Property(e => e.RowId).ValueGeneratedNever();

            // Each TipoAcao points at one Propriedade, and that Propriedade lists it in TipoAcaos.
            builder.HasOne(d => d.CodPropriedadeNavigation)
                    .WithMany(p => p.TipoAcaos)
                    .HasForeignKey(x => x.CodPropriedade)
                    .HasConstraintName("FK_dbo.TIPO_ACAO_dbo.PROPRIEDADE_COD_PROPRIEDADE");
        }
    }
}
