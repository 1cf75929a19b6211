/*
 * Maps InfoSincronizacao onto the INFO_SINCRONIZACAO table for Entity Framework Core, giving each
 * row a user id, success value, log and the start and end times of a synchronization.
 */
using SolvoRa.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class InfoSincronizacaoConfiguration : EntityBaseConfiguration<InfoSincronizacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<InfoSincronizacao> builder)
    {
        builder.ToTable("INFO_SINCRONIZACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.INFO_SINCRONIZACAO");

        // The database never generates RowId, so each new synchronization row needs its key set in
        // code before saving.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.UserId).HasColumnName("USER_ID");
        builder.Property(x => x.Success).HasColumnName("SUCCESS");
        builder.Property(x => x.Log).HasColumnName("LOG");
        builder.Property(x => x.DataInicioSincronizacao).HasColumnName("DATA_INICIO_SINCRONIZACAO");
        builder.Property(x => x.DataFimSincronizacao).HasColumnName("DATA_FIM_SINCRONIZACAO");
    }
}
