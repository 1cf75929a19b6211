/*
 * Returned form of an activity done on an area: a nullable int code of its own, Guid references to
 * the area and the activity type, and optional nested FipArea and FipTipoAtividade records, with
 * keys set by JsonPropertyName.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fip;

public class FipAtividadeRealizadaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_ATIVIDADE_REALIZADA")]
    public int? CodFipAtividadeRealizada { get; set; }

    [JsonPropertyName("COD_FIP_AREA")]
    public Guid CodFipArea { get; set; }

    [JsonPropertyName("COD_TIPO_ATIVIDADE")]
    public Guid CodFipTipoAtividade { get; set; }

    [JsonPropertyName("DAT_ATIVIDADE")]
    public DateTime DatAtividade { get; set; }

    [JsonPropertyName("DSC_OBSERVACAO")]
    public string? DscObservacao { get; set; }

    [JsonPropertyName("FIP_AREA")]
    public FipAreaReturnDto? FipArea { get; set; }

    [JsonPropertyName("FIP_TIPO_ATIVIDADE")]
    public FipTipoAtividadeReturnDto? FipTipoAtividade { get; set; }
}
