/*
 * Maps OvLeiteHisValoresAnimais to OV_LEITE_HIS_VALORES_ANIMAIS. Each row links to one
 * OvLeiteValoresAnimais record and one Propriedade, both through indexed foreign keys, and carries
 * a category, a useful-life number and a unit value. Rows are keyed on a caller-assigned RowId.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteHisValoresAnimaisConfiguration : EntityBaseConfiguration<OvLeiteHisValoresAnimais>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteHisValoresAnimais> builder)
    {
        builder.ToTable("OV_LEITE_HIS_VALORES_ANIMAIS");

        builder.HasIndex(e => e.CodOvLeiteValoresAnimais).HasDatabaseName("IX_COD_OV_LEITE_VALORES_ANIMAIS");

        builder.HasIndex(e => e.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.Property(e => e.CodOvLeiteHisValoresAnimais).HasColumnName("COD_OV_LEITE_HIS_VALORES_ANIMAIS");
        builder.Property(e => e.CodOvLeiteValoresAnimais).HasColumnName("COD_OV_LEITE_VALORES_ANIMAIS");
        // The category code gets only a column mapping here, with no relationship or index.
        builder.Property(e => e.CodOvLeiteCategoriaAnimal).HasColumnName("COD_OV_LEITE_CATEGORIA_ANIMAL");
        builder.Property(e => e.NuVidaUtil).HasColumnName("NU_VIDA_UTIL");
        builder.Property(e => e.CodPropriedade).HasColumnName("COD_PROPRIEDADE");
        // decimal(18, 2) allows 16 digits before the point and 2 after, so a value such as
        // 1234.567 does not keep its third decimal place.
        builder.Property(e => e.VlrUnitario).HasColumnType("decimal(18, 2)").HasColumnName("VLR_UNITARIO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_HIS_VALORES_ANIMAIS");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // No OnDelete is set, so EF Core's default applies: cascade if this foreign key is
        // required, client-side set-null if it is nullable. The same holds for the Propriedade
        // link below.
        builder.HasOne(d => d.CodOvLeiteValoresAnimaisNavigation).WithMany(p => p.OvLeiteHisValoresAnimais)
            .HasForeignKey(d => d.CodOvLeiteValoresAnimais)
            .HasConstraintName("FK_dbo.OV_LEITE_HIS_VALORES_ANIMAIS_dbo.OV_LEITE_VALORES_ANIMAIS_COD_OV_LEITE_VALORES_ANIMAIS");

        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.OvLeiteHisValoresAnimais)
            .HasForeignKey(d => d.CodPropriedade)
            .HasConstraintName("FK_dbo.OV_LEITE_HIS_VALORES_ANIMAIS_dbo.PROPRIEDADE_COD_PROPRIEDADE");
    }
}
