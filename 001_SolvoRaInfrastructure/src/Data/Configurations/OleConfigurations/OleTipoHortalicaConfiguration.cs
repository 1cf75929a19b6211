/*
 * Maps OleTipoHortalica onto the OLE_TIPO_HORTALICA table as a code and a name column, with no
 * foreign keys of its own.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SolvoRa.Domain.Entities.Olericultura;

namespace SolvoRa.Infrastructure.Data.Configurations.OleConfigurations;

internal class OleTipoHortalicaConfiguration : EntityBaseConfiguration<OleTipoHortalica>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OleTipoHortalica> builder)
    {
        builder.ToTable("OLE_TIPO_HORTALICA");

        builder.Property(e => e.CodOleTipoHortalica).HasColumnName("COD_TIPO_HORTALICA");
        builder.Property(e => e.NmTipoHortalica).HasColumnName("NM_TIPO_HORTALICA");

        // The RowId key gets no database-generated value, so it must be set before insert.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.OLE_TIPO_HORTALICA");

        builder.Property(e => e.RowId).ValueGeneratedNever();
    }    
}
