/*
 * Maps OleVenda onto the OLE_VENDA table. Each row can reference an OleHortalica, an
 * OleTipoHortalica and a unit-of-measure entity through indexed foreign keys, and it stores a unit
 * price and a quantity as fixed-precision decimals. As in the other OLE mappings, RowId is the key
 * and the application supplies it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SolvoRa.Domain.Entities.Olericultura;
using SolvoRa.Domain.Entities.Common;

namespace SolvoRa.Infrastructure.Data.Configurations.OleConfigurations;

internal class OleVendaConfiguration : EntityBaseConfiguration<OleVenda>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OleVenda> builder)
    {
        builder.ToTable("OLE_VENDA");

        builder.HasIndex(e => e.CodOleHortalica).HasDatabaseName("IX_COD_HORTALICA");
        builder.HasIndex(e => e.CodOleTipoHortalica).HasDatabaseName("IX_COD_TIPO_HORTALICA");
        builder.HasIndex(e => e.CodUnidadeMedida).HasDatabaseName("IX_COD_UNIDADE_MEDIDA");

        builder.Property(e => e.CodOleVenda).HasColumnName("COD_VENDA");
        builder.Property(e => e.CodOleTipoHortalica).HasColumnName("COD_TIPO_HORTALICA");
        builder.Property(e => e.CodOleHortalica).HasColumnName("COD_HORTALICA");
        builder.Property(e => e.CodUnidadeMedida).HasColumnName("COD_UNIDADE_MEDIDA");
        // decimal(24, 8) leaves 16 digits before the point and 8 after, so 12.5 is stored as
        // 12.50000000 and the largest value is just under 10^16.
        builder.Property(e => e.ValorUnitario)
            .HasColumnType("decimal(24, 8)")
            .HasColumnName("VALOR_UNITARIO");
        builder.Property(e => e.Quantidade)
            .HasColumnType("decimal(24, 8)")
            .HasColumnName("QUANTIDADE");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.OLE_VENDA");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        // ClientSetNull adds no cascade in the database. When a principal is deleted, EF Core sets
        // this foreign key to null only on dependents it is tracking, and the same holds for the
        // two relationships below.
        builder.HasOne(d => d.CodHortalicaNavigation).WithMany(p => p.OleVenda)
            .HasForeignKey(x => x.CodOleHortalica)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.OLE_VENDA_dbo.OLE_HORTALICA_COD_HORTALICA");

        builder.HasOne(d => d.CodTipoHortalicaNavigation).WithMany(p => p.OleVenda)
            .HasForeignKey(x => x.CodOleTipoHortalica)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.OLE_VENDA_dbo.OLE_TIPO_HORTALICA_COD_TIPO_HORTALICA");

        builder.HasOne(d => d.CodUnidadeMedidaNavigation).WithMany(p => p.OleVenda)
            .HasForeignKey(x => x.CodUnidadeMedida)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.OLE_VENDA_dbo.UNIDADE_MEDIDA_COD_UNIDADE_MEDIDA");
    }    
}
