/*
 * Maps the Acao entity to the ACAO table for Entity Framework Core through the
 * ConfigureOtherProperties override. It sets a named primary key on RowId, two named non-unique
 * indexes and explicit column names for four properties.
 */
#nullable disable
using SolvoRa.Domain.Entities.Planejamento;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AcaoConfigurations;

internal class AcaoConfiguration : EntityBaseConfiguration<Acao>
{
    #region ConfigureOtherProperties
    public override void ConfigureOtherProperties(EntityTypeBuilder<Acao> builder)
    {
        builder.ToTable("ACAO");
    
        builder.HasKey(e => e.RowId).HasName("PK_dbo.ACAO");
    
        // With ValueGeneratedNever, EF Core does not ask the database for RowId, so it must
        // already hold a value when the row is inserted.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        
        builder.HasIndex(e => e.CodMeta).HasDatabaseName("IX_COD_META");
    
        builder.HasIndex(e => e.CodTipoAcao).HasDatabaseName("IX_COD_TIPO_ACAO");
    
        builder.Property(e => e.CodMeta)
            .HasColumnName("COD_META");
        builder.Property(e => e.FlgExecutado)
            .HasColumnName("FLG_EXECUTADO");
        builder.Property(e => e.CodAcao)
            .HasColumnName("COD_ACAO");
        builder.Property(e => e.CodTipoAcao)
            .HasColumnName("COD_TIPO_ACAO");
    }
    #endregion
}
