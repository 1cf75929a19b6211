/*
 * Maps the fertilization and soil-correction entity onto the FRUT_ADUBACAO_CORRECAO_SOLO table. It
 * names each column, fixes the decimal precision, keys rows by RowId, and ties each row to an
 * operation record and a plot record through named foreign keys. All of this is done in the
 * ConfigureOtherProperties override, which the generic base configuration declares.
 */
using SolvoRa.Domain.Entities.Fruticultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FrutConfigurations;

internal class FrutAdubacaoCorrecaoSoloConfiguration : EntityBaseConfiguration<FrutAdubacaoCorrecaoSolo>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<FrutAdubacaoCorrecaoSolo> builder)
    {
        builder.ToTable("FRUT_ADUBACAO_CORRECAO_SOLO");

        // Both foreign-key columns get non-unique indexes, so many rows can share the same
        // operation code or plot code.
        builder.HasIndex(x => x.CodFrutOperacaoAdubacao).HasDatabaseName("IX_COD_FRUT_OPERACAO_ADUBACAO");

        builder.HasIndex(x => x.CodTalhao).HasDatabaseName("IX_COD_TALHAO");

        builder.Property(x => x.CodFrutAdubacaoCorrecaoSolo).HasColumnName("COD_FRUT_ADUBACAO_CORRECAO_SOLO");
        builder.Property(x => x.CodFrutOperacaoAdubacao).HasColumnName("COD_FRUT_OPERACAO_ADUBACAO");
        builder.Property(x => x.CodTalhao).HasColumnName("COD_TALHAO");
        builder.Property(x => x.DatInicio).HasColumnName("DAT_INICIO");
        builder.Property(x => x.DatTermino).HasColumnName("DAT_TERMINO");
        // decimal(18, 4) keeps four digits after the point, so 2.12345 cannot be stored with its
        // fifth decimal. The hours column below keeps only two.
        builder.Property(x => x.NuQuantidade)
            .HasColumnType("decimal(18, 4)")
            .HasColumnName("NU_QUANTIDADE");
        builder.Property(x => x.NuHoras)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("NU_HORAS");
        builder.Property(x => x.DscFormulacao).HasColumnName("DSC_FORMULACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.FRUT_ADUBACAO_CORRECAO_SOLO");
        // ValueGeneratedNever means EF does not create RowId, so code must set it before each
        // insert.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.HasOne(d => d.CodFrutOperacaoAdubacaoNavigation).WithMany(p => p.FrutAdubacaoCorrecaoSolos)
            .HasForeignKey(x => x.CodFrutOperacaoAdubacao)
            .HasConstraintName("FK_dbo.FRUT_ADUBACAO_CORRECAO_SOLO_dbo.FRUT_OPERACAO_ADUBACAO_COD_FRUT_OPERACAO_ADUBACAO");

        builder.HasOne(d => d.CodTalhaoNavigation).WithMany(p => p.FrutAdubacaoCorrecaoSolos)
            .HasForeignKey(x => x.CodTalhao)
            .HasConstraintName("FK_dbo.FRUT_ADUBACAO_CORRECAO_SOLO_dbo.TALHAO_COD_TALHAO");
    }
}
