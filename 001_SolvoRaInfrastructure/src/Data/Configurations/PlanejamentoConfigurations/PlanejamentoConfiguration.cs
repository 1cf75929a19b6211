/*
 * Maps the Planejamento entity onto the PLANEJAMENTO table for Entity Framework Core. It sets the
 * table, named indexes, column names and SQL types, the primary key, and eight one-to-many links
 * to referenced tables. All of this runs inside the ConfigureOtherProperties override declared by
 * EntityBaseConfiguration. Migrations emit these exact index, key and constraint names, so
 * changing a string renames that object in the schema.
 */
namespace SolvoRa.Infrastructure.Data.Configurations.PlanejamentoConfigurations;

using SolvoRa.Domain.Entities.Planejamento;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

internal class PlanejamentoConfiguration : EntityBaseConfiguration<Planejamento>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Planejamento> builder)
    {
        builder.ToTable("PLANEJAMENTO");

        // Each foreign-key column gets its own single-column index with a fixed name such as
        // IX_COD_TECNICO instead of a name EF would generate. The unit-of-measure index keeps the
        // CD_ prefix of its column.
        builder.HasIndex(x => x.CodUnidadeMedida)
            .HasDatabaseName("IX_CD_UNIDADE_MEDIDA");
        builder.HasIndex(x => x.CodAtividade)
            .HasDatabaseName("IX_COD_ATIVIDADE");
        builder.HasIndex(x => x.CodProdutor)
            .HasDatabaseName("IX_COD_PRODUTOR");
        builder.HasIndex(x => x.CodProjeto)
            .HasDatabaseName("IX_COD_PROJETO");
        builder.HasIndex(x => x.CodPropriedade)
            .HasDatabaseName("IX_COD_PROPRIEDADE");
        builder.HasIndex(x => x.CodSituacaoPlanejamento)
            .HasDatabaseName("IX_COD_SITUACAO_PLANEJAMENTO");
        builder.HasIndex(x => x.CodTalhaoCultura)
            .HasDatabaseName("IX_COD_TALHAO_CULTURA");
        builder.HasIndex(x => x.CodTecnico)
            .HasDatabaseName("IX_COD_TECNICO");

        builder.Property(x => x.CodSituacaoPlanejamento)
            .HasColumnName("COD_SITUACAO_PLANEJAMENTO");
        builder.Property(x => x.CodAtividade)
            .HasColumnName("COD_ATIVIDADE");
        builder.Property(x => x.CodPropriedade)
            .HasColumnName("COD_PROPRIEDADE");
        builder.Property(x => x.CodProjeto)
            .HasColumnName("COD_PROJETO");
        builder.Property(x => x.CodTecnico)
            .HasColumnName("COD_TECNICO");
        builder.Property(x => x.CodProdutor)
            .HasColumnName("COD_PRODUTOR");
        builder.Property(x => x.CodPlanejamento)
            .HasColumnName("COD_PLANEJAMENTO");
        builder.Property(x => x.CodTalhaoCultura)
            .HasColumnName("COD_TALHAO_CULTURA");
        builder.Property(x => x.CodUnidadeMedida)
            .HasColumnName("CD_UNIDADE_MEDIDA");
        // The SQL Server datetime type stores fractions of a second only in coarse steps, so a
        // DateTime read back can differ slightly from the one saved.
        builder.Property(x => x.DatInicial).HasColumnName("DAT_INICIAL")
            .HasColumnType("datetime");
        builder.Property(x => x.DatFinal).HasColumnName("DAT_FINAL")
            .HasColumnType("datetime");
        // decimal(18, 2) holds up to 16 digits before the point and 2 after, so
        // 9999999999999999.99 is the largest value. Extra decimals, as in 12.345, are not kept.
        builder.Property(x => x.NuAreaCultivada).HasColumnName("NU_AREA_CULTIVADA")
            .HasColumnType("decimal(18, 2)");
        builder.Property(x => x.NuProdutividadeEsperada).HasColumnName("NU_PRODUTIVIDADE_ESPERADA")
            .HasColumnType("decimal(18, 2)");
        builder.Property(x => x.NuPrecoEstimadoVenda).HasColumnName("NU_PRECO_ESTIMADO_VENDA")
            .HasColumnType("decimal(18, 2)");
        builder.Property(x => x.NuCustoTotalMedioHa).HasColumnName("NU_CUSTO_TOTAL_MEDIO_HA")
            .HasColumnType("decimal(18, 2)");
        builder.Property(x => x.NuCorrespondeQtdKg).HasColumnName("NU_CORRESPONDE_QTD_KG")
            .HasColumnType("decimal(18, 2)");

        // RowId is the key under the name PK_dbo.PLANEJAMENTO. Because of ValueGeneratedNever, the
        // caller must assign a distinct RowId before inserting, and a second row with the same
        // value fails on the key.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.PLANEJAMENTO");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // Each HasOne/WithMany pair links one foreign-key column to a referenced entity and to
        // that entity's inverse collection, with the constraint name given explicitly.
        builder.HasOne(d => d.CdUnidadeMedidaNavigation).WithMany(p => p.Planejamentos)
            .HasForeignKey(x => x.CodUnidadeMedida)
            .HasConstraintName("FK_dbo.PLANEJAMENTO_dbo.UNIDADE_MEDIDA_CD_UNIDADE_MEDIDA");
        builder.HasOne(d => d.CodAtividadeNavigation).WithMany(p => p.Planejamentos)
            .HasForeignKey(x => x.CodAtividade)
            .HasConstraintName("FK_dbo.PLANEJAMENTO_dbo.ATIVIDADE_COD_ATIVIDADE");
        // Producer and technician both point to USUARIO, so each uses its own inverse collection
        // on the user side. EF cannot map two relationships onto one shared navigation.
        builder.HasOne(d => d.CodProdutorNavigation).WithMany(p => p.PlanejamentoCodProdutorNavigations)
            .HasForeignKey(x => x.CodProdutor)
            .HasConstraintName("FK_dbo.PLANEJAMENTO_dbo.USUARIO_COD_PRODUTOR");
        builder.HasOne(d => d.CodProjetoNavigation).WithMany(p => p.Planejamentos)
            .HasForeignKey(x => x.CodProjeto)
            .HasConstraintName("FK_dbo.PLANEJAMENTO_dbo.PROJETO_COD_PROJETO");
        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.Planejamentos)
            .HasForeignKey(x => x.CodPropriedade)
            .HasConstraintName("FK_dbo.PLANEJAMENTO_dbo.PROPRIEDADE_COD_PROPRIEDADE");
        builder.HasOne(d => d.CodSituacaoPlanejamentoNavigation).WithMany(p => p.Planejamentos)
            .HasForeignKey(x => x.CodSituacaoPlanejamento)
            .HasConstraintName("FK_dbo.PLANEJAMENTO_dbo.SITUACAO_PLANEJAMENTO_COD_SITUACAO_PLANEJAMENTO");
        builder.HasOne(d => d.CodTalhaoCulturaNavigation).WithMany(p => p.Planejamentos)
            .HasForeignKey(x => x.CodTalhaoCultura)
            .HasConstraintName("FK_dbo.PLANEJAMENTO_dbo.TALHAO_CULTURA_COD_TALHAO_CULTURA");
        builder.HasOne(d => d.CodTecnicoNavigation).WithMany(p => p.PlanejamentoCodTecnicoNavigations)
            .HasForeignKey(x => x.CodTecnico)
            .HasConstraintName("FK_dbo.PLANEJAMENTO_dbo.USUARIO_COD_TECNICO");
    }
}
