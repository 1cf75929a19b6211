/*
 * Maps OvCorteLote onto the OV_CORTE_LOTE table. It sets the column names, two lookup indexes, the
 * primary key and the links to an animal category and a property. The override supplies the
 * table-specific part of the setup around EntityBaseConfiguration, and it names every key and
 * constraint explicitly instead of leaving names to convention.
 */
using SolvoRa.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ProdutivoOvinoCaprinoculturaCorte = SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;

namespace SolvoRa.Infrastructure.Data.Configurations.OvCorteConfigurations;

internal class OvCorteLoteConfiguration : EntityBaseConfiguration<ProdutivoOvinoCaprinoculturaCorte.OvCorteLote>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<ProdutivoOvinoCaprinoculturaCorte.OvCorteLote> builder)
    {
        builder.ToTable("OV_CORTE_LOTE");

        builder.HasIndex(x => x.CodOvCorteAnimalCategoria)
            .HasDatabaseName("IX_COD_CORTE_ANIMAL_CATEGORIA");

        builder.HasIndex(x => x.CodPropriedade)
            .HasDatabaseName("IX_COD_PROPRIEDADE");

        // The property names keep an "Ov" that the column names drop, so each column is named
        // explicitly, and raw SQL must use the column names.
        builder.Property(x => x.CodOvCorteLote)
            .HasColumnName("COD_CORTE_LOTE");

        builder.Property(x => x.CodPropriedade)
            .HasColumnName("COD_PROPRIEDADE");

        builder.Property(x => x.CodOvCorteAnimalCategoria)
            .HasColumnName("COD_CORTE_ANIMAL_CATEGORIA");

        builder.Property(x => x.NmLote)
            .HasColumnName("NM_LOTE");

        builder.Property(x => x.DatAtivacao)
            .HasColumnName("DAT_ATIVACAO");

        builder.Property(x => x.DatDesativacao)
            .HasColumnName("DAT_DESATIVACAO");

        builder.Property(x => x.NuAnimais)
            .HasColumnName("NU_ANIMAIS");

        builder.Property(x => x.FlgDesativado)
            .HasColumnName("FLG_DESATIVADO");

        builder.Property(x => x.FlgMigracaoDados)
            .HasColumnName("FLG_MIGRACAO_DADOS");

        // The dotted text is one literal constraint name, not a schema-qualified name. Dependents
        // such as the manejo and pesagem rows point to RowId, not CodOvCorteLote.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_CORTE_LOTE");

        // EF Core will not expect the database to generate RowId, so it must be set before the row
        // is inserted.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // Each foreign key property is given explicitly because its name doesn't follow the
        // navigation's name. With no principal key set, each link targets the principal's primary
        // key.
        builder.HasOne(d => d.CodCorteAnimalCategoriaNavigation).WithMany(p => p.OvCorteLotes)
            .HasForeignKey(x => x.CodOvCorteAnimalCategoria).HasConstraintName("FK_dbo.OV_CORTE_LOTE_dbo.OV_CORTE_ANIMAL_CATEGORIA_COD_CORTE_ANIMAL_CATEGORIA");

        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.OvCorteLotes)
            .HasForeignKey(x => x.CodPropriedade).HasConstraintName("FK_dbo.OV_CORTE_LOTE_dbo.PROPRIEDADE_COD_PROPRIEDADE");
    }
}
