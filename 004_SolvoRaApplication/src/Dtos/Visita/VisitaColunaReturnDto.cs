/*
 * Shapes a stored visit column value for output, with PascalCase properties under upper-case JSON
 * names. Most relations appear twice, as a key and as an optional nested object: column, item,
 * property, visit and visit situation. VisitaColuna nests another value of this same type next to
 * CodVisitaColunaOri. Beside the Guid keys it keeps int COD_ORI_* codes, a numeric value in
 * NumValor and a text value in DscValor.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class VisitaColunaReturnDto : BaseReturnDto
{
    [JsonPropertyName("FLG_ANALISE_CONSISTENCIA")]
    public bool? FlgAnaliseConsistencia { get; set; }

    [JsonPropertyName("FLG_ATIVO")]
    public bool? FlgAtivo { get; set; }

    [JsonPropertyName("FLG_EXCECAO_INCONSISTENCIA")]
    public bool? FlgExcecaoInconsistencia { get; set; }

    [JsonPropertyName("FLG_RESPOSTA_INCONSISTENCIA")]
    public bool? FlgRespostaInconsistencia { get; set; }

    [JsonPropertyName("FLG_RETORNO")]
    public bool? FlgRetorno { get; set; }

    [JsonPropertyName("FLG_VERIFICADO")]
    public bool? FlgVerificado { get; set; }

    [JsonPropertyName("NUM_VALOR")]
    public decimal? NumValor { get; set; }

    /// <summary>
    /// Non-nullable Guid keys default to Guid.Empty when the JSON lacks them, while the nested
    /// objects beside them stay null.
    /// </summary>
    [JsonPropertyName("COD_COLUNA")]
    public Guid CodColuna { get; set; }

    [JsonPropertyName("COLUNA")]
    public ColunaReturnDto? Coluna { get; set; }

    [JsonPropertyName("COD_ITEM")]
    public Guid CodItem { get; set; }

    [JsonPropertyName("ITEM")]
    public ItemReturnDto? Item { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }

    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto? Propriedade { get; set; }

    [JsonPropertyName("COD_VISITA")]
    public Guid CodVisita { get; set; }

    [JsonPropertyName("VISITA")]
    public VisitaReturnDto? Visita { get; set; }

    /// <summary>
    /// Unlike the keys above, these are nullable, so they may be absent and are written as null.
    /// </summary>
    [JsonPropertyName("COD_RATEIO")]
    public Guid? CodRateio { get; set; }

    [JsonPropertyName("COD_SITUACAO_VISITA")]
    public Guid? CodSituacaoVisita { get; set; }

    [JsonPropertyName("SITUACAO_VISITA")]
    public SituacaoVisitaReturnDto SituacaoVisita { get; set; }

    [JsonPropertyName("COD_VISITA_COLUNA_ORI")]
    public Guid? CodVisitaColunaOri { get; set; }

    [JsonPropertyName("VISITA_COLUNA")]
    public VisitaColunaReturnDto? VisitaColuna { get; set; }

    /// <summary>
    /// The wire name mixes upper case and PascalCase, so match it exactly when reading the JSON.
    /// </summary>
    [JsonPropertyName("RATEIO_RowId")]
    public Guid? RateioRowId { get; set; }

    [JsonPropertyName("COD_ORI_COLUNA")]
    public int? CodOriColuna { get; set; }

    [JsonPropertyName("COD_ORI_ITEM")]
    public int? CodOriItem { get; set; }

    [JsonPropertyName("COD_ORI_PROPRIEDADE")]
    public int? CodOriPropriedade { get; set; }

    [JsonPropertyName("COD_ORI_SITUACAO_VISITA")]
    public int? CodOriSituacaoVisita { get; set; }

    [JsonPropertyName("COD_ORI_VISITA")]
    public int? CodOriVisita { get; set; }

    [JsonPropertyName("COD_VISITA_COLUNA")]
    public int? CodVisitaColuna { get; set; }

    [JsonPropertyName("NU_ITEM")]
    public int? NuItem { get; set; }

    [JsonPropertyName("DSC_VALOR")]
    public string? DscValor { get; set; }
}
