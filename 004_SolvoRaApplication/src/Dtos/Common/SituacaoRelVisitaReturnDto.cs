/*
 * Returns a nullable situation code and its description under fixed JSON keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common;

public class SituacaoRelVisitaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_SITUACAO_REL_VISITA")]
    public int? CodSituacaoRelVisita { get; set; }

    [JsonPropertyName("DSC_SITUACAO")]
    public string DscSituacao { get; set; }
}
