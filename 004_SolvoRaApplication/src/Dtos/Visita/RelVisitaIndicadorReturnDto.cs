/*
 * Returns one indicator value recorded for a visit over a period, with Guid keys to the indicator,
 * the visit and an optional harvest, plus the matching nested objects. Indicador and Visita are
 * declared non-nullable but have no initializer, so they are null until assigned. Safra is
 * nullable and may be left out.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Safra;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class RelVisitaIndicadorReturnDto : BaseReturnDto
{
    [JsonPropertyName("DAT_PERIODO_INICIAL")]
    public DateTime DatPeriodoInicial { get; set; }

    [JsonPropertyName("DAT_PERIODO_FINAL")]
    public DateTime DatPeriodoFinal { get; set; }

    [JsonPropertyName("COD_INDICADOR")]
    public Guid CodIndicador { get; set; }

    [JsonPropertyName("INDICADOR")]
    public IndicadorReturnDto Indicador { get; set; }
        
    [JsonPropertyName("VLR_INIDICADOR")]
    public decimal? VlrInidicador { get; set; }

    [JsonPropertyName("COD_VISITA")]
    public Guid CodVisita { get; set; }

    [JsonPropertyName("VISITA")]
    public VisitaReturnDto Visita { get; set; }

    [JsonPropertyName("DSC_OBSERVACAO")]
    public string? DscObservacao { get; set; }

    [JsonPropertyName("COD_REL_VISITA_INDICADOR")]
    public int? CodRelVisitaIndicador { get; set; }

    /// <summary>
    /// Kept separate from VlrInidicador, and both are nullable, so either can be absent on its own.
    /// </summary>
    [JsonPropertyName("NU_RESULTADO")]
    public decimal? NuResultado { get; set; }

    [JsonPropertyName("COD_SAFRA")]
    public Guid? CodSafra { get; set; }

    [JsonPropertyName("SAFRA")]
    public SafraReturnDto? Safra { get; set; }

} 
