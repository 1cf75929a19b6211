/*
 * Returns a Parto with keys and optional nested DTOs for Mae, Cobertura, Cria and LoteProducao.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class PartoReturnDto : BaseDto
{
    [JsonPropertyName("COD_PARTO")]
    public int? CodParto { get; set; }
    [JsonPropertyName("DAT_PARTO")]
    public DateTime DatParto { get; set; }
    [JsonPropertyName("COD_MAE")]
    public Guid CodMae { get; set; }
    [JsonPropertyName("COD_CRIA")]
    public Guid? CodCria { get; set; }
    [JsonPropertyName("COD_LOTE_PRODUCAO")]
    public Guid? CodLoteProducao { get; set; }
    [JsonPropertyName("COD_COBERTURA")]
    public int? CodCobertura { get; set; }

    [JsonPropertyName("MAE")]
    public AnimalReturnDto? Mae { get; set; }
    [JsonPropertyName("COBERTURA")]
    public CoberturaReturnDto? Cobertura { get; set; }
    /// <summary>
    /// Defaults to an empty list, so CRIA serializes as [] unless it is set to null.
    /// </summary>
    [JsonPropertyName("CRIA")]
    public ICollection<AnimalReturnDto>? Cria { get; set; } = new List<AnimalReturnDto>();
    /// <summary>
    /// Defaults to a new instance whose ANIMAL is null, so LOTE_PRODUCAO serializes with zero
    /// counts even when CodLoteProducao is null.
    /// </summary>
    [JsonPropertyName("LOTE_PRODUCAO")]
    public LoteProducaoReturnDto? LoteProducao { get; set; } = new LoteProducaoReturnDto();
}
