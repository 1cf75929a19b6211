/*
 * Maps the Item entity onto the ITEM table with Entity Framework Core. It gives each property an
 * explicit column name, sets lengths and non-Unicode storage on the text columns, and indexes the
 * item code and both foreign-key columns. It also sets a primary key on RowId whose values come
 * from the application, and adds many-to-one links to the sub-group and unit-of-measure entities.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.ItemConfigurations;
internal class ItemConfiguration : EntityBaseConfiguration<Item>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Item> builder)
    {
        builder.ToTable("ITEM");

        builder.HasIndex(x => x.CodItem).HasDatabaseName("IX_CD_ITEM");

        builder.HasIndex(x => x.CodSubGrupo).HasDatabaseName("IX_CD_SUBGRUPO");

        builder.HasIndex(x => x.CodUnidadeMedida).HasDatabaseName("IX_CD_UNIDADE_MEDIDA");

        builder.Property(x => x.CodItem).HasColumnName("CD_ITEM");

        builder.Property(x => x.CodUnidadeMedida).HasColumnName("CD_UNIDADE_MEDIDA");

        builder.Property(x => x.CodSubGrupo).HasColumnName("CD_SUBGRUPO");

        builder.Property(x => x.FlgBloquearLancamento).HasColumnName("FLG_BLOQUEAR_LANCAMENTO");

        // IsUnicode(false) maps the string to a non-Unicode type, such as varchar(80) on SQL
        // Server, instead of nvarchar.
        builder.Property(x => x.NmItem).HasColumnName("NM_ITEM").HasMaxLength(80).IsUnicode(false);

        builder.Property(x => x.CoItemRezolve).HasColumnName("CO_ITEM_REZOLVE").HasMaxLength(50).IsUnicode(false);

        builder.Property(x => x.DsTabelaRezolve).HasColumnName("DS_TABELA_REZOLVE").HasMaxLength(30).IsUnicode(false);

        builder.HasKey(e => e.RowId).HasName("PK_dbo.ITEM");

        // EF will not generate RowId, so each new Item must have RowId set before SaveChanges, or
        // the CLR default is inserted.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // CodSubGrupo is also indexed above, so joins and lookups by sub-group can use
        // IX_CD_SUBGRUPO; no delete behaviour is set, so EF's convention applies.
        builder.HasOne(d => d.CodSubGrupoNavigation).WithMany(p => p.Items).HasForeignKey(x => x.CodSubGrupo)
            .HasConstraintName("FK_dbo.ITEM_dbo.SUBGRUPO_CD_SUBGRUPO");

        builder.HasOne(d => d.CodUnidadeMedidaNavigation).WithMany(p => p.Items).HasForeignKey(x => x.CodUnidadeMedida)
            .HasConstraintName("FK_dbo.ITEM_dbo.UNIDADE_MEDIDA_CD_UNIDADE_MEDIDA");
    }
}
