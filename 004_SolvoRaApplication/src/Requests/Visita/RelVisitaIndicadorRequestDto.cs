/*
 * Carries a request tying a visit to an indicator for a period, with nullable value, result,
 * observation, relation code and Safra fields, plus RowId and User from RequestBase. Every
 * property binds to an upper-case JSON name, and the nested Indicador, Visita and Safra objects
 * travel beside their Guid codes with nothing here checking that the two agree.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Visita;

namespace SolvoRa.Application.Requests.Visita;

public  class RelVisitaIndicadorRequestDto : RequestBase
{
    [JsonPropertyName("DAT_PERIODO_INICIAL")]
    public DateTime DatPeriodoInicial { get; set; }

    [JsonPropertyName("DAT_PERIODO_FINAL")]
    public DateTime DatPeriodoFinal { get; set; }

    [JsonPropertyName("COD_INDICADOR")]
    public Guid CodIndicador { get; set; }

    [JsonPropertyName("INDICADOR")]
    public IndicadorReturnDto? Indicador { get; set; }

    /// <summary>
    /// Binds only to the JSON key spelled exactly as written here.
    /// </summary>
    [JsonPropertyName("VLR_INIDICADOR")]
    public decimal? VlrInidicador { get; set; }

    [JsonPropertyName("COD_VISITA")]
    public Guid CodVisita { get; set; }

    [JsonPropertyName("VISITA")]
    public VisitaReturnDto? Visita { get; set; }
    [JsonPropertyName("DSC_OBSERVACAO")]
    public string? DscObservacao { get; set; }

    [JsonPropertyName("COD_REL_VISITA_INDICADOR")]
    public int? CodRelVisitaIndicador { get; set; }

    [JsonPropertyName("NU_RESULTADO")]
    public decimal? NuResultado { get; set; }

    [JsonPropertyName("COD_SAFRA")]
    public Guid? CodSafra { get; set; }

    [JsonPropertyName("SAFRA")]
    public SafraReturnDto? Safra { get; set; }

}
