/*
 * Carries one PisciProdutoComercializacao record with its description, audit dates and user ids,
 * and the properties linked to it; the ApplicationDtos alias selects the application-layer
 * PropriedadeDto.
 */
using System.Text.Json.Serialization;
using ApplicationDtos = SolvoRa.Application.Dtos.Propriedade;

namespace SolvoRa.Application.Requests.Pisicultura;

public class PisciProdutoComercializacaoRequest : RequestBase
{
    [JsonPropertyName("COD_PROD_COMERCIALIZACAO")]
    public int CodPisciProdutoComercializacao { get; set; }

    [JsonPropertyName("DSC_PROD_COMERCIALIZACAO")]
    public string? DscProdComercializacao { get; set; }

    [JsonPropertyName("DAT_ALTERACAO")]
    public DateTime? DatAlteracao { get; set; }

    [JsonPropertyName("DAT_EXCLUSAO")]
    public DateTime? DatExclusao { get; set; }

    [JsonPropertyName("DAT_INCLUSAO")]
    public DateTime DatInclusao { get; set; }

    [JsonPropertyName("DAT_SINCRONIZACAO")]
    public DateTime DatSincronizacao { get; set; }

    [JsonPropertyName("COD_USUARIO_INCLUSAO")]
    public Guid? CodUsuarioInclusao { get; set; }

    [JsonPropertyName("COD_USUARIO_ALTERACAO")]
    public Guid? CodUsuarioAlteracao { get; set; }

    /// <summary>
    /// The internal setter means System.Text.Json, which uses only public setters by default, skips
    /// this value when reading JSON but still writes it out.
    /// </summary>
    [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
    public Guid? CodUsuarioExclusao { get; internal set; }

    /// <summary>
    /// Uses a lower-case JSON name unlike its siblings; it starts empty, so an omitted list is
    /// empty rather than null.
    /// </summary>
    [JsonPropertyName("propriedades")]
    public ICollection<ApplicationDtos.PropriedadeDto> Propriedades { get; set; } = [];
}
