/*
 * Maps DqParamRegra onto the DQ_PARAM_REGRA table with Entity Framework Core: it renames each
 * property to its column, indexes the rule code, and ties each parameter to one owning rule, which
 * lists its parameters in DqParamRegras.
 */
using SolvoRa.Domain.Entities.DataQuality;
using SolvoRa.Infrastructure.Data.Configurations;

namespace SolvoRa.Infrastructure.Data.Configurations.DqConfigurations;

internal class DqParamRegraConfiguration : EntityBaseConfiguration<DqParamRegra>
{
    public override void ConfigureOtherProperties(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<DqParamRegra> builder)
    {
        builder.ToTable("DQ_PARAM_REGRA");

        builder.HasIndex(e => e.CodDqRegra).HasDatabaseName("IX_COD_REGRA");

        builder.Property(e => e.CodDqParamRegra).HasColumnName("COD_PARAM_REGRA");
        builder.Property(e => e.CodDqRegra).HasColumnName("COD_REGRA");
        // Only this column gets an explicit type: a non-Unicode string of at most 250 characters.
        // The other columns keep the provider's defaults.
        builder.Property(e => e.NmParametro).HasMaxLength(250).IsUnicode(false).HasColumnName("NM_PARAMETRO");
        builder.Property(e => e.DscParametro).HasColumnName("DSC_PARAMETRO");
        builder.Property(e => e.VlrParametro).HasColumnName("VLR_PARAMETRO");
        builder.Property(e => e.FlgParametroJoin).HasColumnName("FLG_PARAMETRO_JOIN");

        // RowId, not COD_PARAM_REGRA, is the primary key, and EF Core never generates it, so every
        // new row needs its RowId set before saving.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.DQ_PARAM_REGRA");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.HasOne(d => d.CodRegraNavigation).WithMany(p => p.DqParamRegras)
            .HasForeignKey(x => x.CodDqRegra)
            .HasConstraintName("FK_dbo.DQ_PARAM_REGRA_dbo.DQ_REGRA_COD_REGRA");
    }
}
