/*
 * Carries a LoteProducao's name, optional DscRecomendacao and owning CodPropriedade Guid under
 * upper-case JSON names; CodLoteProducao is nullable.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class LoteProducaoDadosDto : BaseDto
{
    [JsonPropertyName("COD_LOTE_PRODUCAO")]
    public int? CodLoteProducao { get; set; }
    [JsonPropertyName("NM_LOTE_PRODUCAO")]
    public string NmLoteProducao { get; set; }
    [JsonPropertyName("DSC_RECOMENDACAO")]
    public string? DscRecomendacao { get; set; }
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }
}
