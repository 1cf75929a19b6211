/*
 * Maps the OvLeiteAborto entity onto the OV_LEITE_ABORTO table for EF Core. It sets column names,
 * keys RowId without generating its values, and links each abort to one cobertura. It also builds
 * a many-to-many link to OvLeiteMotivoAborto through a join table that has no CLR class; that
 * table is modelled as a Dictionary-based shared-type entity.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteAbortoConfiguration : EntityBaseConfiguration<OvLeiteAborto>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteAborto> builder)
    {
        builder.ToTable("OV_LEITE_ABORTO");

        builder.HasIndex(x => x.CodOvLeiteCobertura).HasDatabaseName("IX_COD_OV_LEITE_COBERTURA");

        builder.Property(x => x.CodOvLeiteAborto).HasColumnName("COD_OV_LEITE_ABORTO");

        builder.Property(x => x.CodOvLeiteCobertura).HasColumnName("COD_OV_LEITE_COBERTURA");

        builder.Property(x => x.DatAborto).HasColumnName("DAT_ABORTO");

        // The primary key is RowId, not CodOvLeiteAborto, so CodOvLeiteAborto is mapped only as an
        // ordinary column.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_ABORTO");

        // EF will not create RowId values, so callers must assign RowId before adding the entity.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // Each abort points to one cobertura through CodOvLeiteCobertura, and the index declared
        // above backs lookups on that column.
        builder.HasOne(d => d.CodOvLeiteCoberturaNavigation).WithMany(p => p.OvLeiteAbortos)
            .HasForeignKey(x => x.CodOvLeiteCobertura)
            .HasConstraintName("FK_dbo.OV_LEITE_ABORTO_dbo.OV_LEITE_COBERTURA_COD_OV_LEITE_COBERTURA");

        // Both foreign keys on the join entity are shadow properties reached by name, so the
        // strings here must match those in the key, indexes and column mappings below.
        builder.HasMany(d => d.OvLeiteMotivoAbortoRows).WithMany(p => p.OvLeiteAbortoRows)
            .UsingEntity<Dictionary<string, object>>(
                "OvLeiteAbortoovLeiteMotivoAborto",
                r => r.HasOne<OvLeiteMotivoAborto>().WithMany()
                    .HasForeignKey("OvLeiteMotivoAbortoRowId")
                    .HasConstraintName("FK_dbo.OV_LEITE_MOTIVOS_ABORTO_dbo.OV_LEITE_MOTIVO_ABORTO_COD_OV_LEITE_MOTIVO_ABORTO"),
                l => l.HasOne<OvLeiteAborto>().WithMany()
                    .HasForeignKey("OvLeiteAbortoRowId")
                    .HasConstraintName("FK_dbo.OV_LEITE_MOTIVOS_ABORTO_dbo.OV_LEITE_ABORTO_COD_OV_LEITE_ABORTO"),
                j =>
                {
                    // With this composite key, each abort and reason pair can appear only once in
                    // the join table.
                    j.HasKey("OvLeiteAbortoRowId", "OvLeiteMotivoAbortoRowId").HasName("PK_dbo.OV_LEITE_ABORTOOV_LEITE_MOTIVO_ABORTO");
                    j.ToTable("OV_LEITE_ABORTOOV_LEITE_MOTIVO_ABORTO");
                    j.HasIndex(new[] { "OvLeiteAbortoRowId" }, "IX_OV_LEITE_ABORTO_RowId");
                    j.HasIndex(new[] { "OvLeiteMotivoAbortoRowId" }, "IX_OV_LEITE_MOTIVO_ABORTO_RowId");
                    // These properties are Guid because each one refers to the RowId key of one
                    // side of the link.
                    j.IndexerProperty<Guid>("OvLeiteAbortoRowId").HasColumnName("OV_LEITE_ABORTO_RowId");
                    j.IndexerProperty<Guid>("OvLeiteMotivoAbortoRowId").HasColumnName("OV_LEITE_MOTIVO_ABORTO_RowId");
                });
    }
}
