/*
 * Carries a planning's period, cultivated area, kg correspondence, average cost per hectare,
 * estimated sale price and expected productivity. It also holds links to activity, producer,
 * project, property, status, talhao culture, technician and unit. Every member is nullable, so
 * fields missing from the JSON arrive as null instead of zero or a default id.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.Planejamento;

public class PlanejamentoRequest : RequestBase
{
    [JsonPropertyName("DAT_FINAL")]    public DateTime? DatFinal { get; set; }
    [JsonPropertyName("DAT_INICIAL")]    public DateTime? DatInicial { get; set; }
    [JsonPropertyName("NU_AREA_CULTIVADA")]    public decimal? NuAreaCultivada { get; set; }
    [JsonPropertyName("NU_CORRESPONDE_QTD_KG")]    public decimal? NuCorrespondeQtdKg { get; set; }
    [JsonPropertyName("NU_CUSTO_TOTAL_MEDIO_HA")]    public decimal? NuCustoTotalMedioHa { get; set; }
    [JsonPropertyName("NU_PRECO_ESTIMADO_VENDA")]    public decimal? NuPrecoEstimadoVenda { get; set; }
    [JsonPropertyName("NU_PRODUTIVIDADE_ESPERADA")]    public decimal? NuProdutividadeEsperada { get; set; }

    [JsonPropertyName("COD_ATIVIDADE")]    public Guid? CodAtividade { get; set; }
    [JsonPropertyName("COD_PRODUTOR")]    public Guid? CodProdutor { get; set; }
    [JsonPropertyName("COD_PROJETO")]    public Guid? CodProjeto { get; set; }
    [JsonPropertyName("COD_PROPRIEDADE")]    public Guid? CodPropriedade { get; set; }
    [JsonPropertyName("COD_SITUACAO_PLANEJAMENTO")]    public Guid? CodSituacaoPlanejamento { get; set; }
    [JsonPropertyName("COD_TALHAO_CULTURA")]    public Guid? CodTalhaoCultura { get; set; }
    [JsonPropertyName("COD_TECNICO")]    public Guid? CodTecnico { get; set; }
    /// <summary>
    /// This JSON name starts with CD_ while its siblings use COD_, so clients must send
    /// CD_UNIDADE_MEDIDA for the unit id.
    /// </summary>
    [JsonPropertyName("CD_UNIDADE_MEDIDA")]    public Guid? CodUnidadeMedida { get; set; }
    /// <summary>
    /// Unlike the Guid links above, this key is a nullable int.
    /// </summary>
    [JsonPropertyName("COD_PLANEJAMENTO")]
    public int? CodPlanejamento { get; set; }
}
