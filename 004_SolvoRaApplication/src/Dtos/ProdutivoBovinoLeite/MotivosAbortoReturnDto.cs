/*
 * Returns one pairing of an Aborto with a MotivoAborto; each side appears as a Guid key and an
 * optional nested DTO.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class MotivosAbortoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_MOTIVO_ABORTO")]
    public int? CodMotivosAborto { get; set; }
    [JsonPropertyName("COD_ABORTO")]
    public Guid CodAborto { get; set; }

    [JsonPropertyName("ABORTO")]
    public AbortoReturnDto? Aborto { get; set; }
    /// <summary>
    /// Serialized as COD_MOTIVO although the C# name is CodMotivoAborto, so clients see only the
    /// JSON name.
    /// </summary>
    [JsonPropertyName("COD_MOTIVO")]
    public Guid CodMotivoAborto { get; set; }

    [JsonPropertyName("MOTIVO_ABORTO")]
    public MotivoAbortoReturnDto? MotivoAborto { get; set; }
}
