/*
 * Maps Cobertura to the COBERTURA table with an application-assigned RowId key and an index on
 * every foreign-key column. Four relationships are set: female, donor female and male, whose
 * constraints all reference ANIMAL, plus CodSituacaoCobertura referencing SITUACAO_COBERTURA. The
 * three links share one principal table, so each uses a distinct inverse collection to let EF keep
 * them apart.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations
{
    internal class CoberturaConfiguration : EntityBaseConfiguration<Cobertura>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<Cobertura> builder)
        {
            builder.ToTable("COBERTURA");

            builder.HasIndex(x => x.CodFemea, "IX_COD_FEMEA");

            builder.HasIndex(x => x.CodFemeaDoadora, "IX_COD_FEMEA_DOADORA");

            builder.HasIndex(x => x.CodMacho, "IX_COD_MACHO");

            builder.HasIndex(x => x.CodSituacaoCobertura, "IX_COD_SITUACAO_COBERTURA");

            builder.HasKey(e => e.RowId).HasName("PK_dbo.COBERTURA");

            // EF never generates RowId, so callers must set it before adding a Cobertura.
            builder.Property(e => e.RowId).ValueGeneratedNever();

            builder.Property(x => x.CodCobertura).HasColumnName("COD_COBERTURA");

            builder.Property(x => x.CodMacho).HasColumnName("COD_MACHO");

            builder.Property(x => x.CodFemea).HasColumnName("COD_FEMEA");

            builder.Property(x => x.CodFemeaDoadora).HasColumnName("COD_FEMEA_DOADORA");

            builder.Property(x => x.DatCobertura)
                .HasColumnName("DAT_COBERTURA");

            builder.Property(x => x.FlgInseminacaoArtificial).HasColumnName("FLG_INSEMINACAO_ARTIFICIAL");

            builder.Property(x => x.CodSituacaoCobertura).HasColumnName("COD_SITUACAO_COBERTURA");

            builder.Property(x => x.DatDiagnosticoCobertura)
                .HasColumnName("DAT_DIAGNOSTICO_COBERTURA");

            builder.Property(x => x.MotivoAborto).HasColumnName("MOTIVO_ABORTO");

            // With ClientSetNull, deleting a referenced female makes EF set CodFemea to null on
            // tracked dependents. The database constraint takes no action, so any remaining
            // referencing rows block the delete.
            builder.HasOne(d => d.CodFemeaNavigation)
                .WithMany(p => p.CoberturaCodFemeaNavigations)
                .HasForeignKey(x => x.CodFemea)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_dbo.COBERTURA_dbo.ANIMAL_COD_FEMEA");

            // No OnDelete is set here, so the default depends on whether CodFemeaDoadora is
            // nullable.
            builder.HasOne(d => d.CodFemeaDoadoraNavigation)
                .WithMany(p => p.CoberturaCodFemeaDoadoraNavigations)
                .HasForeignKey(x => x.CodFemeaDoadora)
                .HasConstraintName("FK_dbo.COBERTURA_dbo.ANIMAL_COD_FEMEA_DOADORA");

            // This behaves like the female link: tracked rows get CodMacho nulled, and remaining
            // rows in the database block deleting the male.
            builder.HasOne(d => d.CodMachoNavigation)
                .WithMany(p => p.CoberturaCodMachoNavigations)
                .HasForeignKey(x => x.CodMacho)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_dbo.COBERTURA_dbo.ANIMAL_COD_MACHO");

            builder.HasOne(d => d.CodSituacaoCoberturaNavigation)
                .WithMany(p => p.Coberturas)
                .HasForeignKey(x => x.CodSituacaoCobertura)
                .HasConstraintName("FK_dbo.COBERTURA_dbo.SITUACAO_COBERTURA_COD_SITUACAO_COBERTURA");
        }
    }
}
