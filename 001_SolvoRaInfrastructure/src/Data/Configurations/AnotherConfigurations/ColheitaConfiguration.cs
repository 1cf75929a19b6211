/*
 * Maps the Colheita entity to the COLHEITA table in Entity Framework Core.
 * ConfigureOtherProperties receives the entity's builder and sets the column names, decimal
 * precisions, the RowId primary key, indexes on three foreign-key columns, and links to SAFRA,
 * TALHAO and TIPO_COLHEITA rows.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class ColheitaConfiguration : EntityBaseConfiguration<Colheita>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Colheita> builder)
    {
        builder.ToTable("COLHEITA");
        // These indexes cover the same columns used as foreign keys below, so lookups and joins on
        // them can use an index.
        builder.HasIndex(x => x.CodSafra)
            .HasDatabaseName("IX_COD_SAFRA");
        builder.HasIndex(x => x.CodTalhao)
            .HasDatabaseName("IX_COD_TALHAO");
        builder.HasIndex(x => x.CodTipoColheita)
            .HasDatabaseName("IX_COD_TIPO_COLHEITA");
        builder.HasKey(e => e.RowId).HasName("PK_dbo.COLHEITA");
        // EF Core never generates RowId, so calling code must assign it before insert; otherwise
        // the property's default value is sent.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodColheita)
            .HasColumnName("COD_COLHEITA");
        builder.Property(x => x.CodTalhao)
            .HasColumnName("COD_TALHAO");
        builder.Property(x => x.CodTipoColheita)
            .HasColumnName("COD_TIPO_COLHEITA");
        builder.Property(x => x.Referencia)
            .HasColumnName("REFERENCIA");
        // decimal(18, 2) allows 16 digits before the point and 2 after, so a value like 12.345
        // cannot be stored exactly.
        builder.Property(x => x.AreaColhida)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("AREA_COLHIDA");
        builder.Property(x => x.NuServico)
            .HasColumnName("NU_SERVICO");
        // Four decimal places here, so a value like 1234.5678 fits in full.
        builder.Property(x => x.LitrosColhido)
            .HasColumnType("decimal(18, 4)")
            .HasColumnName("LITROS_COLHIDO");
        builder.Property(x => x.NuDias)
            .HasColumnName("NU_DIAS");
        builder.Property(x => x.CodSafra)
            .HasColumnName("COD_SAFRA");
        builder.Property(x => x.VolColhido)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VOL_COLHIDO");
        // Each Colheita references at most one row per link, and each related entity lists its
        // rows in a Colheita collection. The named constraints fix the foreign-key names in the
        // schema.
        builder.HasOne(d => d.CodSafraNavigation)
            .WithMany(p => p.Colheita)
            .HasForeignKey(x => x.CodSafra)
            .HasConstraintName("FK_dbo.COLHEITA_dbo.SAFRA_COD_SAFRA");
        builder.HasOne(d => d.CodTalhaoNavigation)
            .WithMany(p => p.Colheita)
            .HasForeignKey(x => x.CodTalhao)
            .HasConstraintName("FK_dbo.COLHEITA_dbo.TALHAO_COD_TALHAO");
        builder.HasOne(d => d.CodTipoColheitaNavigation)
            .WithMany(p => p.Colheita)
            .HasForeignKey(X => X.CodTipoColheita)
            .HasConstraintName("FK_dbo.COLHEITA_dbo.TIPO_COLHEITA_COD_TIPO_COLHEITA");
    }
}
