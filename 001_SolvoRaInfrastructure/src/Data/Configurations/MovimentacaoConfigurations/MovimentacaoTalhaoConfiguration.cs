/*
 * Maps MovimentacaoTalhao onto MOVIMENTACAO_TALHAO, where each row records a movement of one
 * talhao with a date, an observation, a movement type, a stage and a safra. Within the
 * ConfigureOtherProperties override it sets column names, one index per foreign key column, a
 * caller-supplied RowId key and four relationships. Only the talhao relationship sets a delete
 * behaviour. The other three take EF's default, which depends on whether their foreign key
 * properties are nullable.
 */
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.MovimentacaoConfigurations
{
    internal class MovimentacaoTalhaoConfiguration : EntityBaseConfiguration<MovimentacaoTalhao>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<MovimentacaoTalhao> builder)
        {
            builder.ToTable("MOVIMENTACAO_TALHAO");

            // Each of the four foreign key columns gets its own named index, which is not unique,
            // one for each relationship configured below.
            builder.HasIndex(x => x.CodEstagioTalhao)
                .HasDatabaseName("IX_COD_ESTAGIO_TALHAO");

            builder.HasIndex(x => x.CodSafra)
                .HasDatabaseName("IX_COD_SAFRA");

            builder.HasIndex(x => x.CodTalhao)
                .HasDatabaseName("IX_COD_TALHAO");

            // MOVIMENTACAO_ANIMAL also uses the index name IX_COD_TIPO_MOVIMENTACAO, and here it
            // names an index on this table only.
            builder.HasIndex(x => x.CodTipoMovimentacao)
                .HasDatabaseName("IX_COD_TIPO_MOVIMENTACAO");

            builder.Property(x => x.CodMovimentacaoTalhao).HasColumnName("COD_MOVIMENTACAO_TALHAO");

            builder.Property(x => x.CodTalhao)
                .HasColumnName("COD_TALHAO");


            builder.Property(x => x.DscObservacao)
                .HasColumnName("DSC_OBSERVACAO");

            builder.Property(x => x.DatMovimentacao).HasColumnName("DAT_MOVIMENTACAO");

            builder.Property(x => x.CodTipoMovimentacao).HasColumnName("COD_TIPO_MOVIMENTACAO");
            builder.Property(x => x.CodEstagioTalhao).HasColumnName("COD_ESTAGIO_TALHAO");
            builder.Property(x => x.CodSafra).HasColumnName("COD_SAFRA");

            // RowId is the key, and ValueGeneratedNever means each new movement must be given its
            // RowId before saving.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.MOVIMENTACAO_TALHAO");

            builder.Property(e => e.RowId).ValueGeneratedNever();

            builder.HasOne(d => d.CodEstagioTalhaoNavigation)
                .WithMany(p => p.MovimentacaoTalhaos)
                .HasForeignKey(d => d.CodEstagioTalhao)
                .HasConstraintName("FK_dbo.MOVIMENTACAO_TALHAO_dbo.ESTAGIO_TALHAO_COD_ESTAGIO_TALHAO");

            builder.HasOne(d => d.CodSafraNavigation)
                .WithMany(p => p.MovimentacaoTalhaos)
                .HasForeignKey(d => d.CodSafra)
                .HasConstraintName("FK_dbo.MOVIMENTACAO_TALHAO_dbo.SAFRA_COD_SAFRA");

            // With ClientSetNull, deleting a tracked talhao makes EF set CodTalhao to null on the
            // tracked movements. The generated constraint does not cascade, so any untracked
            // movements that still reference the talhao make the delete fail.
            builder.HasOne(d => d.CodTalhaoNavigation)
                .WithMany(p => p.MovimentacaoTalhaos)
                .HasForeignKey(d => d.CodTalhao)
               .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_dbo.MOVIMENTACAO_TALHAO_dbo.TALHAO_COD_TALHAO");

            // The constraint name mentions TIPO_MOVIMENTACAO_TALHAO, but it only names the
            // constraint; the table referenced comes from the type of
            // CodTipoMovimentacaoNavigation.
            builder.HasOne(d => d.CodTipoMovimentacaoNavigation)
                .WithMany(p => p.MovimentacaoTalhaos)
                .HasForeignKey(d => d.CodTipoMovimentacao)
                .HasConstraintName("FK_dbo.MOVIMENTACAO_TALHAO_dbo.TIPO_MOVIMENTACAO_TALHAO_COD_TIPO_MOVIMENTACAO");
        }
    }
}
