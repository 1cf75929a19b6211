/*
 * Guid-keyed form of MovimentacaoTalhaoStatusDto built on BaseDto, with a nested
 * PropriedadeReturnDto. Here FLG_CONCLUIDO carries only the System.Text.Json converter, the
 * reverse of the int-keyed version.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Domain.Utilities;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class MovimentacaoTalhaoStatusReturnDto : BaseDto
{
    [JsonPropertyName("COD_MOVIMENTACAO_TALHAO_STATUS")]
    public int? CodMovimentacaoTalhaoStatus { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }

    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto Propriedade { get; set; }

    [JsonPropertyName("DAT_STATUS")]
    public DateTime DatStatus { get; set; }

    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("FLG_CONCLUIDO")]
    public bool FlgConcluido { get; set; }
}
