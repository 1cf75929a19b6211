/*
 * Maps the CorteLote entity to the CORTE_LOTE table in EF Core. It names every column, indexes the
 * two foreign key columns and links each lot to an animal category and a property. Key and
 * constraint names are fixed here instead of being derived by EF.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CorteConfigurations;

/// <summary>
/// Configuração de Entidade: CorteLote
/// </summary>
internal class CorteLoteConfiguration : EntityBaseConfiguration<CorteLote>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<CorteLote> builder)
    {
        builder.ToTable("CORTE_LOTE");

        builder.HasIndex(e => e.CodCorteAnimalCategoria, "IX_COD_CORTE_ANIMAL_CATEGORIA");

        builder.HasIndex(e => e.CodPropriedade, "IX_COD_PROPRIEDADE");

        builder.Property(e => e.CodCorteLote).HasColumnName("COD_CORTE_LOTE");
        builder.Property(e => e.CodPropriedade).HasColumnName("COD_PROPRIEDADE");
        builder.Property(e => e.CodCorteAnimalCategoria).HasColumnName("COD_CORTE_ANIMAL_CATEGORIA");
        builder.Property(e => e.NmLote)
           .HasColumnName("NM_LOTE");
        builder.Property(e => e.DatAtivacao)
            .HasColumnName("DAT_ATIVACAO");
        builder.Property(e => e.DatDesativacao)
            .HasColumnName("DAT_DESATIVACAO");
        builder.Property(e => e.NuAnimais)
            .HasColumnName("NU_ANIMAIS");
        builder.Property(e => e.FlgDesativado).HasColumnName("FLG_DESATIVADO");
        builder.Property(e => e.FlgMigracaoDados).HasColumnName("FLG_MIGRACAO_DADOS");

        // The primary key is RowId, not CodCorteLote, which is mapped only as an ordinary column.
        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.CORTE_LOTE");

        // EF generates no value for RowId, so code must assign it before insert; EF sends whatever
        // value the entity holds.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // With ClientSetNull, deleting a category nulls CodCorteAnimalCategoria only on lots EF is
        // tracking; untracked rows fall to the database constraint.
        builder.HasOne(d => d.CodCorteAnimalCategoriaNavigation).WithMany(p => p.CorteLotes)
            .HasForeignKey(d => d.CodCorteAnimalCategoria)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.CORTE_LOTE_dbo.CORTE_ANIMAL_CATEGORIA_COD_CORTE_ANIMAL_CATEGORIA");

        // No OnDelete is given, so EF's convention picks the delete behavior from whether
        // CodPropriedade is required.
        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.CorteLotes)
            .HasForeignKey(d => d.CodPropriedade)
            .HasConstraintName("FK_dbo.CORTE_LOTE_dbo.PROPRIEDADE_COD_PROPRIEDADE");
    }
}
