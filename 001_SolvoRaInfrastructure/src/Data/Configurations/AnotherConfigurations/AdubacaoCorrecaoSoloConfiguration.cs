/*
 * Maps AdubacaoCorrecaoSolo to the ADUBACAO_CORRECAO_SOLO table, with explicit names for its
 * columns, primary key, four indexes and four foreign keys. Each row points at one
 * OPERACAO_ADUBACAO, PRODUTO, SAFRA and TALHAO row through CodOperacaoAdubacao, CodProduto,
 * CodSafra and CodTalhao. Each of those parents lists its rows in AdubacaoCorrecaoSolos.
 */
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class AdubacaoCorrecaoSoloConfiguration : EntityBaseConfiguration<AdubacaoCorrecaoSolo>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<AdubacaoCorrecaoSolo> builder)
    {
        builder.ToTable("ADUBACAO_CORRECAO_SOLO");

        // Each foreign key column gets its own named index. These explicit names replace the names
        // EF Core would otherwise generate.
        builder.HasIndex(x => x.CodOperacaoAdubacao).HasDatabaseName("IX_COD_OPERACAO");

        builder.HasIndex(x => x.CodProduto).HasDatabaseName("IX_COD_PRODUTO");

        builder.HasIndex(x => x.CodSafra).HasDatabaseName("IX_COD_SAFRA");

        builder.HasIndex(x => x.CodTalhao).HasDatabaseName("IX_COD_TALHAO");

        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.ADUBACAO_CORRECAO_SOLO");

        // The database never generates RowId, so callers must set it before saving.
        builder.Property(e => e.RowId)
            .ValueGeneratedNever();

        builder.Property(x => x.CodAdubacaoCorrecaoSolo).HasColumnName("COD_ADUBACAO_CORRECAO_SOLO");
        // The property and column names differ here: CodOperacaoAdubacao is stored in
        // COD_OPERACAO, the same column behind IX_COD_OPERACAO and the OPERACAO_ADUBACAO foreign
        // key.
        builder.Property(x => x.CodOperacaoAdubacao).HasColumnName("COD_OPERACAO");
        builder.Property(x => x.CodProduto).HasColumnName("COD_PRODUTO");
        builder.Property(x => x.CodTalhao).HasColumnName("COD_TALHAO");
        builder.Property(x => x.Referencia).HasColumnName("REFERENCIA");
        builder.Property(x => x.DatEvento).HasColumnName("DAT_EVENTO");
        // decimal(18, 4) holds 18 digits with 4 after the point, so the largest value is
        // 99999999999999.9999; a fifth decimal place does not fit.
        builder.Property(x => x.Quantidade).HasColumnName("QUANTIDADE").HasColumnType("decimal(18, 4)");
        builder.Property(x => x.CodSafra).HasColumnName("COD_SAFRA");

        builder.HasOne(d => d.CodOperacaoNavigation).WithMany(p => p.AdubacaoCorrecaoSolos)
            .HasForeignKey(x => x.CodOperacaoAdubacao)
            .HasConstraintName("FK_dbo.ADUBACAO_CORRECAO_SOLO_dbo.OPERACAO_ADUBACAO_COD_OPERACAO");

        builder.HasOne(d => d.CodProdutoNavigation).WithMany(p => p.AdubacaoCorrecaoSolos)
            .HasForeignKey(x => x.CodProduto)
            .HasConstraintName("FK_dbo.ADUBACAO_CORRECAO_SOLO_dbo.PRODUTO_COD_PRODUTO");

        builder.HasOne(d => d.CodSafraNavigation).WithMany(p => p.AdubacaoCorrecaoSolos)
            .HasForeignKey(x => x.CodSafra)
            .HasConstraintName("FK_dbo.ADUBACAO_CORRECAO_SOLO_dbo.SAFRA_COD_SAFRA");

        builder.HasOne(d => d.CodTalhaoNavigation).WithMany(p => p.AdubacaoCorrecaoSolos)
            .HasForeignKey(x => x.CodTalhao)
            .HasConstraintName("FK_dbo.ADUBACAO_CORRECAO_SOLO_dbo.TALHAO_COD_TALHAO");
    }
}
