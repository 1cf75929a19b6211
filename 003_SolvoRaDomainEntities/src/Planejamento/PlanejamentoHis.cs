/*
 * PlanejamentoHis repeats the stored Planejamento columns as flat nullable Guids and decimals,
 * with no navigation properties. A required CodPlanejamento Guid names the source row, and each
 * Guid has an unmapped int twin.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Planejamento;

public partial class PlanejamentoHis: EntityBase
{
    public int? CodPlanejamentoHis { get; set; }
    public DateTime? DatInicial { get; set; }
    public DateTime? DatFinal { get; set; }
    /// <summary>
    /// Unlike the other keys here it is non-nullable, so every row holds a value for it.
    /// </summary>
    public Guid CodPlanejamento { get; set; }
    public Guid? CodSituacaoPlanejamento { get; set; }
    public Guid? CodAtividade { get; set; }
    public Guid? CodPropriedade { get; set; }
    public Guid? CodProjeto { get; set; }
    public Guid? CodTecnico { get; set; }
    public Guid? CodProdutor { get; set; }
    public Guid? CodTalhaoCultura { get; set; }
    public Guid? CodUnidadeMedida { get; set; }
    public decimal? NuAreaCultivada { get; set; }
    public decimal? NuProdutividadeEsperada { get; set; }
    public decimal? NuPrecoEstimadoVenda { get; set; }
    public decimal? NuCustoTotalMedioHa { get; set; }
    public decimal? NuCorrespondeQtdKg { get; set; }

    [NotMapped]
    public int CodPlanejamentoInt { get; set; }
    /// <summary>
    /// This twin is nullable here, whereas the matching twin on Planejamento is a plain int.
    /// </summary>
    [NotMapped]
    public int? CodSituacaoPlanejamentoInt { get; set; }
    [NotMapped]
    public int? CodAtividadeInt { get; set; }
    [NotMapped]
    public int? CodPropriedadeInt { get; set; }
    [NotMapped]
    public int? CodProjetoInt { get; set; }
    [NotMapped]
    public int? CodTecnicoInt { get; set; }
    [NotMapped]
    public int? CodProdutorInt { get; set; }
    [NotMapped]
    public int? CodTalhaoCulturaInt { get; set; }
    [NotMapped]
    public int? CodUnidadeMedidaInt { get; set; }
}
