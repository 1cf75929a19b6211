/*
 * Maps the HisTalhao entity onto the HIS_TALHAO table by overriding ConfigureOtherProperties from
 * EntityBaseConfiguration. It sets explicit column names, database index names and decimal
 * precision, and declares the RowId key. It also sets up foreign keys to activity, stage, harvest,
 * irrigation type and, twice, to Talhao. Finally, it builds a many-to-many link to MotivoAlteracao
 * through a join table that has no CLR class.
 */
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.HisConfigurations;

internal class HisTalhaoConfiguration : EntityBaseConfiguration<HisTalhao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<HisTalhao> builder)
    {
        builder.ToTable("HIS_TALHAO");

        // Each foreign-key column gets its own named index, so the index names here must match the
        // names the existing database already uses.
        builder.HasIndex(e => e.CodAtividade).HasDatabaseName("IX_COD_ATIVIDADE");

        builder.HasIndex(e => e.CodEstagioTalhao).HasDatabaseName("IX_COD_ESTAGIO_TALHAO");

        builder.HasIndex(e => e.CodSafra).HasDatabaseName("IX_COD_SAFRA");

        builder.HasIndex(e => e.CodTalhao).HasDatabaseName("IX_COD_TALHAO");

        builder.HasIndex(e => e.CodTalhaoPai).HasDatabaseName("IX_COD_TALHAO_PAI");

        builder.HasIndex(e => e.CodTipoIrrigacao).HasDatabaseName("IX_COD_TIPO_IRRIGACAO");

        // Every mapped property gets an explicit column name, so EF Core naming conventions never
        // decide a column for this table.
        builder.Property(e => e.CodHisTalhao).HasColumnName("COD_HIS_TALHAO");
        builder.Property(e => e.CodTalhao).HasColumnName("COD_TALHAO");
        builder.Property(e => e.CodTalhaoPai).HasColumnName("COD_TALHAO_PAI");
        builder.Property(e => e.CodTipoIrrigacao).HasColumnName("COD_TIPO_IRRIGACAO");
        builder.Property(e => e.CodEstagioTalhao).HasColumnName("COD_ESTAGIO_TALHAO");

        builder.Property(e => e.NmTalhao)
            .HasColumnName("NM_TALHAO");

        builder.Property(e => e.DatAtivacao).HasColumnName("DAT_ATIVACAO");
        builder.Property(e => e.DatInativacao).HasColumnName("DAT_INATIVACAO");
        builder.Property(e => e.FlgAtivo).HasColumnName("FLG_ATIVO");
        builder.Property(e => e.CodAtividade).HasColumnName("COD_ATIVIDADE");
        builder.Property(e => e.FlgArrendado).HasColumnName("FLG_ARRENDADO");
        builder.Property(e => e.FlgPerenidadeAnual).HasColumnName("FLG_PERENIDADE_ANUAL");
        builder.Property(e => e.FlgConsorciada).HasColumnName("FLG_CONSORCIADA");
        builder.Property(e => e.CodSafra).HasColumnName("COD_SAFRA");
        builder.Property(e => e.DatPlantio).HasColumnName("DAT_PLANTIO");
        builder.Property(e => e.DatColheita).HasColumnName("DAT_COLHEITA");
        // All six area columns use decimal(18, 4): four digits after the point and at most 14
        // before it, so 12345678901234.5678 is the largest magnitude that fits.
        builder.Property(e => e.NuAreaReservaLegal)
            .HasColumnType("decimal(18, 4)")
            .HasColumnName("NU_AREA_RESERVA_LEGAL");
        builder.Property(e => e.NuAreaApp)
            .HasColumnType("decimal(18, 4)")
            .HasColumnName("NU_AREA_APP");
        builder.Property(e => e.NuAreaEstrada)
            .HasColumnType("decimal(18, 4)")
            .HasColumnName("NU_AREA_ESTRADA");
        builder.Property(e => e.NuAreaAcudeRepresa)
            .HasColumnType("decimal(18, 4)")
            .HasColumnName("NU_AREA_ACUDE_REPRESA");
        builder.Property(e => e.NuAreaBenfeitoria)
            .HasColumnType("decimal(18, 4)")
            .HasColumnName("NU_AREA_BENFEITORIA");
        builder.Property(e => e.NuAreaTotal)
            .HasColumnType("decimal(18, 4)")
            .HasColumnName("NU_AREA_TOTAL");
        builder.Property(e => e.CodPropriedadeArea)
            .HasColumnName("COD_PROPRIEDADE_AREA");

        // The primary key is RowId, not CodHisTalhao, which is mapped above as an ordinary column.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.HIS_TALHAO");
        // EF Core will not generate RowId on insert, so the application must assign it before
        // SaveChanges.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.HasOne(d => d.CodAtividadeNavigation).WithMany(p => p.HisTalhaos)
            .HasForeignKey(e => e.CodAtividade)
            .HasConstraintName("FK_dbo.HIS_TALHAO_dbo.ATIVIDADE_ATIVIDADE_RowId");

        builder.HasOne(d => d.CodEstagioTalhaoNavigation).WithMany(p => p.HisTalhaos)
            .HasForeignKey(e => e.CodEstagioTalhao)
            .HasConstraintName("FK_dbo.HIS_TALHAO_dbo.ESTAGIO_TALHAO_COD_ESTAGIO_TALHAO");

        builder.HasOne(d => d.CodSafraNavigation).WithMany(p => p.HisTalhaos)
            .HasForeignKey(e => e.CodSafra)
            .HasConstraintName("FK_dbo.HIS_TALHAO_dbo.SAFRA_COD_SAFRA");

        // ClientSetNull means that when a tracked Talhao is deleted, EF Core sets CodTalhao to
        // null on the tracked history rows it has loaded. No cascade is configured in the database
        // schema.
        builder.HasOne(d => d.CodTalhaoNavigation).WithMany(p => p.HisTalhaoCodTalhaoNavigations)
            .HasForeignKey(e => e.CodTalhao)
            .HasConstraintName("FK_dbo.HIS_TALHAO_dbo.TALHAO_COD_TALHAO")
            .OnDelete(DeleteBehavior.ClientSetNull);

        // Talhao is referenced twice, so each relationship names its own inverse collection. This
        // keeps EF Core from pairing the navigations ambiguously and lets the current plot and the
        // parent plot be told apart.
        builder.HasOne(d => d.CodTalhaoPaiNavigation).WithMany(p => p.HisTalhaoCodTalhaoPaiNavigations)
            .HasForeignKey(e => e.CodTalhaoPai)
            .HasConstraintName("FK_dbo.HIS_TALHAO_dbo.TALHAO_COD_TALHAO_PAI");

        builder.HasOne(d => d.CodTipoIrrigacaoNavigation).WithMany(p => p.HisTalhaos)
            .HasForeignKey(e => e.CodTipoIrrigacao)
            .HasConstraintName("FK_dbo.HIS_TALHAO_dbo.TIPO_IRRIGACAO_COD_TIPO_IRRIGACAO");

        // The join entity is a shared Dictionary type, so it has no class of its own. In
        // UsingEntity the first lambda configures the MotivoAlteracao side and the second
        // configures the HisTalhao side. The "CodHisTalhao" foreign key names no principal key, so
        // it points at HisTalhao's primary key, RowId.
        builder.HasMany(d => d.CodMotivoAlteracaos).WithMany(p => p.CodHisTalhaos)
            .UsingEntity<Dictionary<string, object>>(
                "HisTalhaoMotivoAlteracao",
                r => r.HasOne<MotivoAlteracao>().WithMany()
                    .HasForeignKey("CodMotivoAlteracao")
                    .HasConstraintName("FK_dbo.HIS_TALHAO_MOTIVO_ALTERACAO_dbo.MOTIVO_ALTERACAO_COD_MOTIVO_ALTERACAO"),
                l => l.HasOne<HisTalhao>().WithMany()
                    .HasForeignKey("CodHisTalhao")
                    .HasConstraintName("FK_dbo.HIS_TALHAO_MOTIVO_ALTERACAO_dbo.HIS_TALHAO_COD_HIS_TALHAO"),
                j =>
                {
                    // The composite key allows each history/reason pair only once, so linking the
                    // same reason twice to one record is rejected.
                    j.HasKey("CodHisTalhao", "CodMotivoAlteracao")
                        .HasName("PK_dbo.HIS_TALHAO_MOTIVO_ALTERACAO");
                    j.ToTable("HIS_TALHAO_MOTIVO_ALTERACAO");
                    j.HasIndex(new[] { "CodHisTalhao" }, "IX_COD_HIS_TALHAO");
                    j.HasIndex(new[] { "CodMotivoAlteracao" }, "IX_COD_MOTIVO_ALTERACAO");
                    // The indexer properties are typed Guid, so both key columns of the join table
                    // hold Guid values.
                    j.IndexerProperty<Guid>("CodHisTalhao").HasColumnName("COD_HIS_TALHAO");
                    j.IndexerProperty<Guid>("CodMotivoAlteracao").HasColumnName("COD_MOTIVO_ALTERACAO");
                });
    }
}
