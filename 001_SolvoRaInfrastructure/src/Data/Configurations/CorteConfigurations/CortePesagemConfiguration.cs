/*
 * Maps CortePesagem to table CORTE_PESAGEM. Each row carries a lot reference, a category code and
 * a weight, and it is tied to its CorteLote through an indexed foreign key. RowId is the key and
 * must be assigned by the caller.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CorteConfigurations;

internal class CortePesagemConfiguration : EntityBaseConfiguration<CortePesagem>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<CortePesagem> builder)
    {
        builder.ToTable("CORTE_PESAGEM");

        builder.HasIndex(x => x.CodCorteLote).HasDatabaseName("IX_COD_CORTE_LOTE");

        builder.Property(x => x.CodCortePesagem).HasColumnName("COD_CORTE_PESAGEM");
        builder.Property(x => x.CodCorteLote).HasColumnName("COD_CORTE_LOTE");
        builder.Property(x => x.DatPesagem).HasColumnName("DAT_PESAGEM");
        // CodCorteAnimalCategoria is only a plain column: no index or relationship is configured
        // for it.
        builder.Property(x => x.CodCorteAnimalCategoria).HasColumnName("COD_CORTE_ANIMAL_CATEGORIA");
        // With decimal(18, 2), only two fractional digits are kept, so a weight such as 452.678
        // cannot be stored exactly. Up to 16 digits fit before the point.
        builder.Property(x => x.NuPesoAtual)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("NU_PESO_ATUAL");
        builder.HasKey(e => e.RowId).HasName("PK_dbo.CORTE_PESAGEM");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        // CodCorteLote references CorteLote's primary key, and each lot lists its weighings in
        // CortePesagems.
        builder.HasOne(d => d.CodCorteLoteNavigation).WithMany(p => p.CortePesagems)
            .HasForeignKey(x => x.CodCorteLote)
            .HasConstraintName("FK_dbo.CORTE_PESAGEM_dbo.CORTE_LOTE_COD_CORTE_LOTE");
    }
}
