/*
 * Maps the VisitaObservacao entity to the VISITA_OBSERVACAO table. Besides column names and types,
 * it adds a non-unique index on each of five code columns and links each observation to an item, a
 * user, a visit and a visit column through named foreign keys. Each related entity exposes the
 * inverse VisitaObservacaos collection, so these are one-to-many relationships seen from that
 * side. RowId is the key and must be assigned by the caller.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.VisitaConfigurations;

internal class VisitaObservacaoConfiguration : EntityBaseConfiguration<VisitaObservacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<VisitaObservacao> builder)
    {
        builder.ToTable("VISITA_OBSERVACAO");

        // Each HasIndex without IsUnique creates a non-unique index, so duplicate codes are
        // allowed.
        builder.HasIndex(e => e.CodItem).HasDatabaseName("IX_COD_ITEM");

        builder.HasIndex(e => e.CodUsuario).HasDatabaseName("IX_COD_USUARIO");

        builder.HasIndex(e => e.CodVisita).HasDatabaseName("IX_COD_VISITA");

        builder.HasIndex(e => e.CodVisitaColuna).HasDatabaseName("IX_COD_VISITA_COLUNA");

        builder.HasIndex(e => e.CodVisitaObservacao).HasDatabaseName("IX_COD_VISITA_OBSERVACAO");

        builder.Property(x => x.CodVisitaObservacao).HasColumnName("COD_VISITA_OBSERVACAO");
        builder.Property(x => x.CodUsuario).HasColumnName("COD_USUARIO");
        builder.Property(x => x.CodVisitaColuna).HasColumnName("COD_VISITA_COLUNA");
        // CodOriVisitaColuna gets a column but no index or foreign key, unlike CodVisitaColuna.
        builder.Property(x => x.CodOriVisitaColuna).HasColumnName("COD_ORI_VISITA_COLUNA");
        builder.Property(x => x.CodVisita).HasColumnName("COD_VISITA");
        builder.Property(x => x.CodItem).HasColumnName("COD_ITEM");
        builder.Property(x => x.DatObservacao).HasColumnType("datetime").HasColumnName("DAT_OBSERVACAO");
        builder.Property(x => x.DatLeitura).HasColumnType("datetime").HasColumnName("DAT_LEITURA");
        // IsUnicode(false) makes a non-Unicode string column of at most 255 characters.
        builder.Property(x => x.DscObservacao).HasMaxLength(255).IsUnicode(false).HasColumnName("DSC_OBSERVACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.VISITA_OBSERVACAO");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // Explicit constraint names replace the names EF Core would otherwise generate for these
        // foreign keys.
        builder.HasOne(d => d.CodItemNavigation).WithMany(p => p.VisitaObservacaos)
            .HasForeignKey(x => x.CodItem)
            .HasConstraintName("FK_dbo.VISITA_OBSERVACAO_dbo.ITEM_COD_ITEM");

        builder.HasOne(d => d.CodUsuarioNavigation).WithMany(p => p.VisitaObservacaos)
            .HasForeignKey(x => x.CodUsuario)
            .HasConstraintName("FK_dbo.VISITA_OBSERVACAO_dbo.USUARIO_COD_USUARIO");

        builder.HasOne(d => d.CodVisitaNavigation).WithMany(p => p.VisitaObservacaos)
            .HasForeignKey(x => x.CodVisita)
            .HasConstraintName("FK_dbo.VISITA_OBSERVACAO_dbo.VISITA_COD_VISITA");

        builder.HasOne(d => d.CodVisitaColunaNavigation).WithMany(p => p.VisitaObservacaos)
            .HasForeignKey(x => x.CodVisitaColuna)
            .HasConstraintName("FK_dbo.VISITA_OBSERVACAO_dbo.VISITA_COLUNA_COD_VISITA_COLUNA");
    }
}
