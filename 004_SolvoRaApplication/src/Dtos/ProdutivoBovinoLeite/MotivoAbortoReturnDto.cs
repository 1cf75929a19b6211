/*
 * Returns a MotivoAborto to JSON clients as COD_MOTIVO_ABORTO and DSC_MOTIVO, alongside the
 * members inherited from BaseReturnDto.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class MotivoAbortoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_MOTIVO_ABORTO")]
    public int? CodMotivoAborto { get; set; }
    [JsonPropertyName("DSC_MOTIVO")]
    public string DscMotivo { get; set; }
}
