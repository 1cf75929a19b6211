/*
 * Lookup entry of a situação de cobertura: an optional int key and a DSC_NOME text under matching
 * JSON names.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteSituacaoCoberturaDto : BaseDto
{
    [JsonPropertyName("COD_OV_LEITE_SITUACAO_COBERTURA")]
    public int? COD_OV_LEITE_SITUACAO_COBERTURA { get; set; }
    
    [JsonPropertyName("DSC_NOME")]
    public string? DSC_NOME { get; set; }
}
