/*
 * Returns a visit situation, mapping its int key and description to upper-case JSON keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class SituacaoVisitaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_SITUACAO_VISITA")]
    public int CodSituacaoVisita { get; set; }
    [JsonPropertyName("DSC_SITUACAO")]
    public string DscSituacao { get; set; }
}
