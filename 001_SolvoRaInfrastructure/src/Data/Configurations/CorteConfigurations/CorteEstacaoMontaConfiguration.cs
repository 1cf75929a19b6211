/*
 * Maps CorteEstacaoMonta onto CORTE_ESTACAO_MONTA. It sets column names, a named index on
 * CodPropriedade and an application-assigned RowId primary key. It also links each row to its
 * CodPropriedadeNavigation entity, which holds the CorteEstacaoMonta collection.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CorteConfigurations;

internal class CorteEstacaoMontaConfiguration : EntityBaseConfiguration<CorteEstacaoMonta>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<CorteEstacaoMonta> builder)
    {
        builder.ToTable("CORTE_ESTACAO_MONTA");

        builder.HasIndex(e => e.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.Property(e => e.CodCorteEstacaoMonta).HasColumnName("COD_CORTE_ESTACAO_MONTA");
        builder.Property(e => e.CodPropriedade).HasColumnName("COD_PROPRIEDADE");
        builder.Property(e => e.DatInicio).HasColumnName("DAT_INICIO");
        builder.Property(e => e.DatTermino).HasColumnName("DAT_TERMINO");
        builder.Property(e => e.NmEstacaoMonta).HasColumnName("NM_ESTACAO_MONTA");

        // RowId is the key, not CodCorteEstacaoMonta. Foreign keys that name no principal key,
        // such as CorteCobertura.CodCorteEstacaoMonta, therefore store this RowId value.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.CORTE_ESTACAO_MONTA");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // With no OnDelete call, EF chooses cascade or client set-null depending on whether
        // CodPropriedade is nullable.
        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.CorteEstacaoMonta).HasForeignKey(x => x.CodPropriedade).HasConstraintName("FK_dbo.CORTE_ESTACAO_MONTA_dbo.PROPRIEDADE_COD_PROPRIEDADE");
    }
}
