/*
 * Carries one meta for a planejamento, optionally tied to an indicator, safra and talhao, with
 * current, planned and executed values, an optional period, a justification and planned action
 * ids.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.Meta;

public class MetaRequest : RequestBase
{
    [JsonPropertyName("COD_META")]
    public int? CodMeta { get; set; }
    [JsonPropertyName("COD_PLANEJAMENTO")]
    public Guid CodPlanejamento { get; set; }
    [JsonPropertyName("COD_INDICADOR")]
    public Guid? CodIndicador { get; set; }
    [JsonPropertyName("COD_SAFRA")]
    public Guid? CodSafra { get; set; }
    [JsonPropertyName("COD_TALHAO")]
    public Guid? CodTalhao { get; set; }
    /// <summary>
    /// The three values are non-nullable, so any one left out of the JSON arrives as 0 rather than
    /// null.
    /// </summary>
    [JsonPropertyName("VLR_ATUAL")]
    public decimal VlrAtual { get; set; }
    [JsonPropertyName("VLR_PLANEJADO")]
    public decimal VlrPlanejado { get; set; }
    [JsonPropertyName("VLR_EXECUTADO")]
    public decimal VlrExecutado { get; set; }
    [JsonPropertyName("DAT_INICIO")]
    public DateTime? DatInicio { get; set; }
    [JsonPropertyName("DAT_TERMINO")]
    public DateTime? DatTermino { get; set; }
    [JsonPropertyName("DSC_JUSTIFICATIVA")]
    public string DscJustificativa { get; set; } = string.Empty;
    /// <summary>
    /// Has no initializer, so ACOES_PLANEJADAS stays null when the JSON omits it.
    /// </summary>
    [JsonPropertyName("ACOES_PLANEJADAS")]
    public ICollection<Guid> ACOES_PLANEJADAS { get; set; }

}
