/*
 * Lookup entry of a movement reason tied to its movement type. The type is held as an int under
 * COD_OV_LEITE_TIPO_MOVIMENTACAO_INT and as a Guid under the plain name. Both are non-nullable, so
 * missing values take their type defaults.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteMotivoMovimentacaoDto : BaseDto
{
    [JsonPropertyName("COD_OV_LEITE_MOTIVO_MOVIMENTACAO")]
    public int? COD_OV_LEITE_MOTIVO_MOVIMENTACAO { get; set; }
    
    [JsonPropertyName("DSC_MOTIVO")]
    public string? DSC_MOTIVO { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_TIPO_MOVIMENTACAO_INT")]
    public int COD_OV_LEITE_TIPO_MOVIMENTACAO { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_TIPO_MOVIMENTACAO")]
    public Guid COD_OV_LEITE_TIPO_MOVIMENTACAO_GUID { get; set; }
}
