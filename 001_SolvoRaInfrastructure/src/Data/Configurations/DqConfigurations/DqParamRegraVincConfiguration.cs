/*
 * Maps DqParamRegraVinc onto DQ_PARAM_REGRA_VINC, where each row links one rule parameter to an
 * activity and a regional and carries its own VLR_PARAMETRO value. Three foreign keys, each with
 * its own index, connect the row to those three entities, and each of them exposes a
 * DqParamRegraVincs collection back to it.
 */
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.DataQuality;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Infrastructure.Data.Configurations;

namespace SolvoRa.Infrastructure.Data.Configurations.DqConfigurations;

internal class DqParamRegraVincConfiguration : EntityBaseConfiguration<DqParamRegraVinc>
{
    public override void ConfigureOtherProperties(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<DqParamRegraVinc> builder)
    {
        builder.ToTable("DQ_PARAM_REGRA_VINC");

        // There is one named index per foreign key column, so lookups or joins by activity,
        // parameter or regional can use an index.
        builder.HasIndex(e => e.CodAtividade).HasDatabaseName("IX_COD_ATIVIDADE");

        builder.HasIndex(e => e.CodDqParamRegra).HasDatabaseName("IX_COD_PARAM_REGRA");

        builder.HasIndex(e => e.CodRegional).HasDatabaseName("IX_COD_REGIONAL");

        builder.Property(e => e.CodDqParamRegraVinc).HasColumnName("COD_PARAM_REGRA_VINC");
        builder.Property(e => e.CodDqParamRegra).HasColumnName("COD_PARAM_REGRA");
        builder.Property(e => e.CodRegional).HasColumnName("COD_REGIONAL");
        builder.Property(e => e.CodAtividade).HasColumnName("COD_ATIVIDADE");
        builder.Property(e => e.VlrParametro).HasColumnName("VLR_PARAMETRO");

        // RowId is the key and EF Core never generates it, so the caller must assign it before
        // insert.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.DQ_PARAM_REGRA_VINC");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // No HasPrincipalKey is given, so each of these foreign keys refers to the related
        // entity's primary key.
        builder.HasOne(d => d.CodAtividadeNavigation).WithMany(p => p.DqParamRegraVincs)
            .HasForeignKey(x => x.CodAtividade)
            .HasConstraintName("FK_dbo.DQ_PARAM_REGRA_VINC_dbo.ATIVIDADE_COD_ATIVIDADE");

        builder.HasOne(d => d.CodParamRegraNavigation).WithMany(p => p.DqParamRegraVincs)
            .HasForeignKey(x => x.CodDqParamRegra)
            .HasConstraintName("FK_dbo.DQ_PARAM_REGRA_VINC_dbo.DQ_PARAM_REGRA_COD_PARAM_REGRA");

        builder.HasOne(d => d.CodRegionalNavigation).WithMany(p => p.DqParamRegraVincs)
            .HasForeignKey(x => x.CodRegional)
            .HasConstraintName("FK_dbo.DQ_PARAM_REGRA_VINC_dbo.REGIONAL_COD_REGIONAL");
    }
}
