/*
 * Maps product groups onto GRUPO_PRODUTOS as a tree. A row can point through CodGrupoPai to a
 * parent row in the same table, and the inverse collection holds that row's children.
 */
using SolvoRa.Domain.Entities.Produtos;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.GrupoConfigurations;

internal class GrupoProdutoConfiguration : EntityBaseConfiguration<GrupoProdutos>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<GrupoProdutos> builder)
    {
        builder.ToTable("GRUPO_PRODUTOS");

        builder.HasIndex(x => x.CodGrupoPai).HasDatabaseName("IX_COD_GRUPO_PAI");

        builder.Property(x => x.CodGrupoProdutos).HasColumnName("COD_GRUPO_PRODUTOS");
        builder.Property(x => x.CodGrupoPai).HasColumnName("COD_GRUPO_PAI");
        builder.Property(x => x.NmGrupoProdutos).HasColumnName("NM_GRUPO_PRODUTOS");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.GRUPO_PRODUTOS");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // This self-reference is the only relationship configured here. The CodGrupoPai index
        // above supports looking up a group's children.
        builder.HasOne(d => d.CodGrupoPaiNavigation).WithMany(p => p.InverseCodGrupoPaiNavigation)
            .HasForeignKey(x => x.CodGrupoPai)
            .HasConstraintName("FK_dbo.GRUPO_PRODUTOS_dbo.GRUPO_PRODUTOS_COD_GRUPO_PAI");
    }
}
