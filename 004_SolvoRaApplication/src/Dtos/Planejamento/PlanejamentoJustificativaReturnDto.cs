/*
 * Output shape for a Planejamento justificativa under upper-case keys. DatJustificativa is
 * non-nullable, so an unset date serializes as DateTime.MinValue. The nested Planejamento object
 * is null unless loaded.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Planejamento;

public class PlanejamentoJustificativaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_PLANEJAMENTO_JUSTIFICATIVA")]
    public int? CodPlanejamentoJustificativa { get; set; }

    [JsonPropertyName("DSC_JUSTIFICATIVA")]
    public string DscJustificativa { get; set; }

    [JsonPropertyName("DAT_JUSTIFICATIVA")]
    public DateTime DatJustificativa { get; set; }

    [JsonPropertyName("COD_PLANEJAMENTO")]
    public Guid CodPlanejamento { get; set; }
    
    [JsonPropertyName("PLANEJAMENTO")]
    public PlanejamentoReturnDto Planejamento { get; set; }

}
