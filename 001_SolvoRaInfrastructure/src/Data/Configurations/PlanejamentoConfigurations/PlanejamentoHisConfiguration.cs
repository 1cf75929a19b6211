/*
 * Maps the PlanejamentoHis entity onto the PLANEJAMENTO_HIS table, using the same column names and
 * SQL types as the PLANEJAMENTO mapping plus COD_PLANEJAMENTO_HIS. Only columns and the key are
 * set in the ConfigureOtherProperties override. No indexes or relationships are declared here, so
 * the Cod* columns are mapped as plain values.
 */
namespace SolvoRa.Infrastructure.Data.Configurations.PlanejamentoConfigurations;

using SolvoRa.Domain.Entities.Planejamento;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

internal class PlanejamentoHisConfiguration : EntityBaseConfiguration<PlanejamentoHis>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<PlanejamentoHis> builder)
    {
        builder.ToTable("PLANEJAMENTO_HIS");

        // Both COD_PLANEJAMENTO and COD_PLANEJAMENTO_HIS are ordinary columns, since the key is
        // RowId.
        builder.Property(x => x.CodPlanejamento)
            .HasColumnName("COD_PLANEJAMENTO");
        builder.Property(x => x.CodPlanejamentoHis)
            .HasColumnName("COD_PLANEJAMENTO_HIS");
        // These types match the PLANEJAMENTO mapping one for one. If a type changes there,
        // changing it here too keeps values copied between the tables stored alike.
        builder.Property(x => x.DatInicial).HasColumnName("DAT_INICIAL")
            .HasColumnType("datetime");
        builder.Property(x => x.DatFinal).HasColumnName("DAT_FINAL")
            .HasColumnType("datetime");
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
        builder.Property(x => x.CodTalhaoCultura)
            .HasColumnName("COD_TALHAO_CULTURA");
        builder.Property(x => x.CodUnidadeMedida)
            .HasColumnName("CD_UNIDADE_MEDIDA");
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

        // As in PLANEJAMENTO, the database never generates RowId, so each history row needs a
        // distinct RowId set before insert.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.PLANEJAMENTO_HIS");
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
