/*
 * Maps OleHortalica onto the OLE_HORTALICA table, with a name column and an indexed foreign key to
 * OleTipoHortalica, whose OleHortalicas collection lists the dependent rows. The column names drop
 * the Ole prefix that the property names carry.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SolvoRa.Domain.Entities.Olericultura;

namespace SolvoRa.Infrastructure.Data.Configurations.OleConfigurations;

internal class OleHortalicaConfiguration : EntityBaseConfiguration<OleHortalica>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OleHortalica> builder)
    {
        builder.ToTable("OLE_HORTALICA");

        builder.HasIndex(e => e.CodOleTipoHortalica).HasDatabaseName("IX_COD_TIPO_HORTALICA");

        builder.Property(e => e.CodOleHortalica).HasColumnName("COD_HORTALICA");
        builder.Property(e => e.NmHortalica).HasColumnName("NM_HORTALICA");
        builder.Property(e => e.CodOleTipoHortalica).HasColumnName("COD_TIPO_HORTALICA");

        // RowId is the key, not COD_HORTALICA. EF Core never generates it (next statement), so
        // callers must set it on insert.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.OLE_HORTALICA");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.HasOne(d => d.CodTipoHortalicaNavigation).WithMany(p => p.OleHortalicas)
            .HasForeignKey(x => x.CodOleTipoHortalica)
            .HasConstraintName("FK_dbo.OLE_HORTALICA_dbo.OLE_TIPO_HORTALICA_COD_TIPO_HORTALICA");
    }    
}
