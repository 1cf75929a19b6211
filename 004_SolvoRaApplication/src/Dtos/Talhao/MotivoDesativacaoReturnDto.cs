/*
 * Reason record with an int? code and a description. CodUsuarioInclusao is a required Guid and
 * CodUsuarioAlteracao an optional one.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class MotivoDesativacaoReturnDto : BaseDto
{
    [JsonPropertyName("COD_MOTIVO_DESATIVACAO")]
    public int? CodMotivoDesativacao { get; set; }

    [JsonPropertyName("DSC_MOTIVO")]
    public string DscMotivo { get; set; }

    [JsonPropertyName("COD_USUARIO_INCLUSAO")]
    public Guid CodUsuarioInclusao { get; set; }

    [JsonPropertyName("COD_USUARIO_ALTERACAO")]
    public Guid? CodUsuarioAlteracao { get; set; }
}
