/*
 * Maps animal-value records onto CORTE_VALORES_ANIMAIS through Entity Framework Core. Each row
 * hangs off three parents: an animal category, a PROPRIEDADE and a VISITA. Each parent has its own
 * index, foreign key and named constraint. RowId is the key, and the value and weight columns get
 * fixed decimal types.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace SolvoRa.Infrastructure.Data.Configurations.CorteConfigurations;
internal class CorteValoresAnimaiConfiguration : EntityBaseConfiguration<CorteValoresAnimais>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<CorteValoresAnimais> builder)
    {
        builder.ToTable("CORTE_VALORES_ANIMAIS");
        // The index name follows the column COD_CATEGORIA_ANIMAL, not the property name
        // CodCorteAnimalCategoria.
        builder.HasIndex(x => x.CodCorteAnimalCategoria, "IX_COD_CATEGORIA_ANIMAL");
        builder.HasIndex(x => x.CodPropriedade, "IX_COD_PROPRIEDADE");
        builder.HasIndex(x => x.CodVisita, "IX_COD_VISITA");
        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.CORTE_VALORES_ANIMAIS");
        // The database never generates RowId, so the application must assign it before saving.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodValoresAnimais).HasColumnName("COD_VALORES_ANIMAIS");
        // The property name and the column name order their words differently, so renaming either
        // side must keep this mapping.
        builder.Property(x => x.CodCorteAnimalCategoria).HasColumnName("COD_CATEGORIA_ANIMAL");
        builder.Property(x => x.VlrUnitario).HasColumnName("VLR_UNITARIO").HasColumnType("decimal(18, 2)");
        // Weight and values both keep two decimal places, so 450.125 is stored as 450.13.
        builder.Property(x => x.PesoMedioCategoria).HasColumnName("PESO_MEDIO_CATEGORIA").HasColumnType("decimal(18, 2)");
        builder.Property(x => x.VlrMedioCategoria).HasColumnName("VLR_MEDIO_CATEGORIA").HasColumnType("decimal(18, 2)");
        builder.Property(x => x.NuVidaUtil).HasColumnName("NU_VIDA_UTIL");
        builder.Property(x => x.CodPropriedade).HasColumnName("COD_PROPRIEDADE");
        builder.Property(x => x.CodVisita).HasColumnName("COD_VISITA");
        // Unidade is limited to two characters, and that limit sets the column size when the
        // schema is built from this model.
        builder.Property(x => x.Unidade)
            .HasMaxLength(2)
            .HasColumnName("UNIDADE");
        // None of the three relationships sets OnDelete, so each uses EF Core's default: cascade
        // when its foreign key is required, or ClientSetNull when it is nullable.
        builder.HasOne(d => d.CodCategoriaAnimalNavigation).WithMany(p => p.CorteValoresAnimais)
            .HasForeignKey(x => x.CodCorteAnimalCategoria)
            .HasConstraintName("FK_dbo.CORTE_VALORES_ANIMAIS_dbo.CORTE_ANIMAL_CATEGORIA_COD_CATEGORIA_ANIMAL");
        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.CorteValoresAnimais)
            .HasForeignKey(x => x.CodPropriedade)
            .HasConstraintName("FK_dbo.CORTE_VALORES_ANIMAIS_dbo.PROPRIEDADE_COD_PROPRIEDADE");
        builder.HasOne(d => d.CodVisitaNavigation).WithMany(p => p.CorteValoresAnimais)
            .HasForeignKey(x => x.CodVisita)
            .HasConstraintName("FK_dbo.CORTE_VALORES_ANIMAIS_dbo.VISITA_COD_VISITA");
    }
}
