/*
 * Maps OvCortePesagem onto OV_CORTE_PESAGEM, linking each record to a lot by CodOvCorteLote and
 * indexing that column. It handles the key the same way as the manejo mapping: RowId is the
 * primary key and is supplied by the application.
 */
using SolvoRa.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ProdutivoOvinoCaprinoculturaCorte = SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;

namespace SolvoRa.Infrastructure.Data.Configurations.OvCorteConfigurations;

internal class OvCortePesagemConfiguration : EntityBaseConfiguration<ProdutivoOvinoCaprinoculturaCorte.OvCortePesagem>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<ProdutivoOvinoCaprinoculturaCorte.OvCortePesagem> builder)
    {
        builder.ToTable("OV_CORTE_PESAGEM");

        builder.HasIndex(x => x.CodOvCorteLote).HasDatabaseName("IX_COD_CORTE_LOTE");

        builder.Property(x => x.CodOvCorteLote).HasColumnName("COD_CORTE_LOTE");

        builder.Property(x => x.CodOvCortePesagem).HasColumnName("COD_CORTE_PESAGEM");

        builder.Property(x => x.DatPesagem).HasColumnName("DAT_PESAGEM");

        builder.Property(x => x.Ecc).HasColumnName("ECC");

        // The column holds 18 digits with two after the point, so a value such as 32.456 is not
        // stored exactly.
        builder.Property(x => x.NuPesoAtual).HasColumnName("NU_PESO_ATUAL").HasColumnType("decimal(18, 2)");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_CORTE_PESAGEM");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        // CodOvCorteLote points at the lot's configured key, RowId, and fills the lot's
        // OvCortePesagems collection.
        builder.HasOne(d => d.CodCorteLoteNavigation).WithMany(p => p.OvCortePesagems)
            .HasForeignKey(d => d.CodOvCorteLote).HasConstraintName("FK_dbo.OV_CORTE_PESAGEM_dbo.OV_CORTE_LOTE_COD_CORTE_LOTE");
    }
}
