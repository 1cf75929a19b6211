/*
 * Maps the OvLeiteCmt entity onto the OV_LEITE_CMT table through the ConfigureOtherProperties
 * override of the generic base configuration. It names each column, sets a RowId key that the
 * application assigns, and indexes the two foreign-key columns. It links each record to one milk
 * analysis and one animal, and both of these list the records in their OvLeiteCmts collection.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

/// <summary>
/// Configuração da classe OvLeiteCmt
/// </summary>
internal class OvLeiteCmtConfiguration : EntityBaseConfiguration<OvLeiteCmt>
{
    /// <summary>
    /// Método para configurar as propriedades da tabela
    /// </summary>
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteCmt> builder)
    {
        builder.ToTable("OV_LEITE_CMT");

        builder.Property(x => x.CodOvLeiteCmt).HasColumnName("COD_OV_LEITE_CMT");
        builder.Property(x => x.DscNome).HasColumnName("DSC_NOME");
        builder.Property(x => x.CodOvLeiteAnimal).HasColumnName("COD_OV_LEITE_ANIMAL");
        builder.Property(x => x.CodOvLeiteAnaliseLeite).HasColumnName("COD_OV_LEITE_ANALISE_LEITE");
        builder.Property(x => x.DatAnalise).HasColumnName("DAT_ANALISE");
        // Each of these four properties is capped at six characters, which fixes the column size
        // when the schema is generated.
        builder.Property(x => x.Ae).HasColumnName("AE").HasMaxLength(6);
        builder.Property(x => x.Ad).HasColumnName("AD").HasMaxLength(6);
        builder.Property(x => x.Pe).HasColumnName("PE").HasMaxLength(6);
        builder.Property(x => x.Pd).HasColumnName("PD").HasMaxLength(6);
        // The key is RowId, not CodOvLeiteCmt. Because RowId is never generated, every new row
        // must have it set before saving.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_CMT");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.HasIndex(x => x.CodOvLeiteAnaliseLeite).HasDatabaseName("IX_COD_OV_LEITE_ANALISE_LEITE");
        builder.HasIndex(x => x.CodOvLeiteAnimal).HasDatabaseName("IX_COD_OV_LEITE_ANIMAL");

        // Neither relationship here sets a delete behaviour, so EF Core's convention decides what
        // happens to these rows when an analysis or animal is deleted.
        builder.HasOne(d => d.CodOvLeiteAnaliseLeiteNavigation).WithMany(p => p.OvLeiteCmts)
                .HasForeignKey(x => x.CodOvLeiteAnaliseLeite)
                .HasConstraintName("FK_dbo.OV_LEITE_CMT_dbo.OV_LEITE_ANALISE_LEITE_COD_OV_LEITE_ANALISE_LEITE");

        builder.HasOne(d => d.CodOvLeiteAnimalNavigation).WithMany(p => p.OvLeiteCmts)
                .HasForeignKey(x => x.CodOvLeiteAnimal)
                .HasConstraintName("FK_dbo.OV_LEITE_CMT_dbo.OV_LEITE_ANIMAL_COD_OV_LEITE_ANIMAL");

    }
}
