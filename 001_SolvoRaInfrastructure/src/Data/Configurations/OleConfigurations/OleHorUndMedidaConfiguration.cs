/*
 * Maps OleHorUndMedida onto the OLE_HOR_UND_MEDIDA table and links each row to an OleHortalica and
 * a unit-of-measure entity through two indexed foreign keys. Both of those principals expose an
 * OleHorUndMedida collection. The key is RowId, not the COD_OLE_HOR_UND_MEDIDA code column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SolvoRa.Domain.Entities.Olericultura;
using SolvoRa.Domain.Entities.Common;

namespace SolvoRa.Infrastructure.Data.Configurations.OleConfigurations;

internal class OleHorUndMedidaConfiguration : EntityBaseConfiguration<OleHorUndMedida>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OleHorUndMedida> builder)
    {
        builder.ToTable("OLE_HOR_UND_MEDIDA");

        builder.HasIndex(e => e.CodOleHortalica).HasDatabaseName("IX_COD_HORTALICA");
        builder.HasIndex(e => e.CodUnidadeMedida).HasDatabaseName("IX_COD_UNIDADE_MEDIDA");

        builder.Property(e => e.CodOleHorUndMedida).HasColumnName("COD_OLE_HOR_UND_MEDIDA");
         builder.Property(e => e.CodOleHortalica).HasColumnName("COD_HORTALICA");
        builder.Property(e => e.CodUnidadeMedida).HasColumnName("COD_UNIDADE_MEDIDA");

        // RowId is the key and is never generated (next statement), so the application must assign
        // it on every new row before SaveChanges.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.OLE_HOR_UND_MEDIDA");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        // No OnDelete is set here, so the delete rule follows EF Core's convention, which depends
        // on whether CodOleHortalica is nullable.
        builder.HasOne(d => d.CodHortalicaNavigation).WithMany(p => p.OleHorUndMedida)
            .HasForeignKey(x => x.CodOleHortalica)
            .HasConstraintName("FK_dbo.OLE_HOR_UND_MEDIDA_dbo.OLE_HORTALICA_COD_HORTALICA");

        builder.HasOne(d => d.CodUnidadeMedidaNavigation).WithMany(p => p.OleHorUndMedida)
            .HasForeignKey(x => x.CodUnidadeMedida)
            .HasConstraintName("FK_dbo.OLE_HOR_UND_MEDIDA_dbo.UNIDADE_MEDIDA_COD_UNIDADE_MEDIDA");
    }    
}
