/*
 * Maps the Safra entity to the SAFRA table for Entity Framework Core. It names the columns and
 * uses RowId as the primary key, which the application must supply. It indexes the three
 * foreign-key columns and links each Safra to one Atividade, one Cultura and one Regional, each of
 * which lists it in its Safras collection.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations
{
    /// <summary>
    /// Configuração do relacionamento entre Safra e suas tabelas estrangeira
    /// </summary>
    internal class SafraConfiguration : EntityBaseConfiguration<Safra>
    {
        public override void ConfigureOtherProperties(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Safra> builder)
        {
            builder.ToTable("SAFRA");

            builder.HasIndex(e => e.CodAtividade, "IX_COD_ATIVIDADE");

            builder.HasIndex(e => e.CodCultura, "IX_COD_CULTURA");

            builder.HasIndex(e => e.CodRegional, "IX_COD_REGIONAL");

            // The key constraint name is set explicitly, so the model uses PK_dbo.SAFRA instead of
            // the name EF Core would generate.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.SAFRA");

            // EF Core never generates RowId, so each new Safra must have it set before
            // SaveChanges.
            builder.Property(e => e.RowId).ValueGeneratedNever();

            builder.Property(x => x.CodSafra).HasColumnName("COD_SAFRA");

            builder.Property(x => x.CodAtividade).HasColumnName("COD_ATIVIDADE");
            builder.Property(x => x.CodRegional).HasColumnName("COD_REGIONAL");
            builder.Property(x => x.CodCultura).HasColumnName("COD_CULTURA");

            builder.Property(x => x.DscSafra).HasColumnName("DSC_SAFRA");
            // Both dates are stored with the datetime column type instead of the provider's
            // default type.
            builder.Property(x => x.DatInicial).HasColumnType("datetime").HasColumnName("DAT_INICIAL");
            builder.Property(x => x.DatFinal).HasColumnType("datetime").HasColumnName("DAT_FINAL");

            // None of these three relationships sets OnDelete, so EF Core's convention picks the
            // delete behaviour from whether each foreign key is nullable.
            builder.HasOne(d => d.CodAtividadeNavigation)
                .WithMany(p => p.Safras)
                .HasForeignKey(x => x.CodAtividade)
                .HasConstraintName("FK_dbo.SAFRA_dbo.ATIVIDADE_COD_ATIVIDADE");

            builder.HasOne(d => d.CodCulturaNavigation)
                .WithMany(p => p.Safras)
                .HasForeignKey(x => x.CodCultura)
                .HasConstraintName("FK_dbo.SAFRA_dbo.CULTURA_COD_CULTURA");

            builder.HasOne(d => d.CodRegionalNavigation)
                .WithMany(p => p.Safras)
                .HasForeignKey(x => x.CodRegional)
                .HasConstraintName("FK_dbo.SAFRA_dbo.REGIONAL_COD_REGIONAL");
        }
    }
}
