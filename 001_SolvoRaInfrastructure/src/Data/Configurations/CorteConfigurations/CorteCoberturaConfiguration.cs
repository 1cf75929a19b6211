/*
 * Maps the CorteCobertura entity onto the CORTE_COBERTURA table for EF Core. It sets explicit
 * column names and two named indexes on the foreign-key columns. The primary key is RowId, which
 * the application must supply. It also configures the relationships to CorteEstacaoMonta and to
 * the CodCorteLoteNavigation principal.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CorteConfigurations;

internal class CorteCoberturaConfiguration : EntityBaseConfiguration<CorteCobertura>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<CorteCobertura> builder)
    {
        builder.ToTable("CORTE_COBERTURA");

        // Explicit database names stop EF from deriving its own index names from the property
        // names.
        builder.HasIndex(e => e.CodCorteEstacaoMonta).HasDatabaseName("IX_COD_CORTE_ESTACAO_MONTA");

        builder.HasIndex(e => e.CodCorteLote).HasDatabaseName("IX_COD_CORTE_LOTE");

        builder.Property(e => e.CodCorteLote).HasColumnName("COD_CORTE_LOTE");
        builder.Property(e => e.CodCorteEstacaoMonta).HasColumnName("COD_CORTE_ESTACAO_MONTA");
        builder.Property(e => e.CodCorteCobertura).HasColumnName("COD_CORTE_COBERTURA");
        builder.Property(e => e.NuQtdVacasCobertas).HasColumnName("NU_QTD_VACAS_COBERTAS");
        builder.Property(e => e.NuQtdReprodutores).HasColumnName("NU_QTD_REPRODUTORES");
        builder.Property(e => e.FlgIa).HasColumnName("FLG_IA");
        builder.Property(e => e.FlgIatf).HasColumnName("FLG_IATF");
        builder.Property(e => e.DatInicio).HasColumnName("DAT_INICIO");
        builder.Property(e => e.DatFim).HasColumnName("DAT_FIM");
        builder.Property(e => e.NuQtdVacasPrenhe).HasColumnName("NU_QTD_VACAS_PRENHE");
        builder.Property(e => e.DatDiagnostico).HasColumnName("DAT_DIAGNOSTICO");
        builder.Property(e => e.FlgMontaNatural).HasColumnName("FLG_MONTA_NATURAL");

        // The key is RowId, not CodCorteCobertura. With ValueGeneratedNever, EF inserts whatever
        // RowId the entity holds, so each new row needs it set before SaveChanges, or the CLR
        // default is written.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.CORTE_COBERTURA");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // No HasPrincipalKey is given, so CodCorteEstacaoMonta points at CorteEstacaoMonta's
        // primary key, which its configuration sets to RowId. Delete behavior is left to EF's
        // default, which depends on whether this foreign key is nullable.
        builder.HasOne(d => d.CodCorteEstacaoMontaNavigation).WithMany(p => p.CorteCoberturas).HasForeignKey(x => x.CodCorteEstacaoMonta).HasConstraintName("FK_dbo.CORTE_COBERTURA_dbo.CORTE_ESTACAO_MONTA_COD_CORTE_ESTACAO_MONTA");

        // With ClientSetNull, deleting a tracked CodCorteLoteNavigation principal makes EF null
        // CodCorteLote on tracked dependents. The database constraint itself gets no cascade
        // action, so untracked dependent rows would block the delete.
        builder.HasOne(d => d.CodCorteLoteNavigation).WithMany(p => p.CorteCoberturas).HasForeignKey(x => x.CodCorteLote).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_dbo.CORTE_COBERTURA_dbo.CORTE_LOTE_COD_CORTE_LOTE");
    }
}
