/*
 * Input form of an indicator value recorded for a visit, with int keys, and a nullable RowId that
 * both JSON libraries read and write under the same key.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class RelVisitaIndicadorDto : BaseDto
{
    // Campos principais
    public int? COD_REL_VISITA_INDICADOR { get; set; }

    public DateTime DAT_PERIODO_INICIAL { get; set; }
    public DateTime DAT_PERIODO_FINAL { get; set; }
    public int COD_VISITA { get; set; }
    public int COD_INDICADOR { get; set; }
    public int? COD_SAFRA { get; set; }
    public decimal? VLR_INIDICADOR { get; set; }
    public string? DSC_OBSERVACAO { get; set; }
    public decimal? NU_RESULTADO { get; set; }

    /// <summary>
    /// Each serializer reads only its own attribute, so both are needed for either library to use
    /// the RowId key.
    /// </summary>
    [JsonProperty("RowId")]
    [JsonPropertyName("RowId")]
    public Guid? RowId { get; set; }
}
