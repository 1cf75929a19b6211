/*
 * Carries one lote de produção with its name, recommendation date and text, animal count and
 * owning propriedade.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteLoteProducaoDto : BaseDto
{
    [JsonPropertyName("COD_LOTE_PRODUCAO")]
    public int? COD_LOTE_PRODUCAO { get; set; }
    
    [JsonPropertyName("NM_LOTE_PRODUCAO")]
    public string? NM_LOTE_PRODUCAO { get; set; }
    
    [JsonPropertyName("DAT_RECOMENDACAO")]
    public DateTime? DAT_RECOMENDACAO { get; set; }
    
    [JsonPropertyName("DSC_RECOMENDACAO")]
    public string? DSC_RECOMENDACAO { get; set; }
    
    /// <summary>
    /// The int key serializes as COD_PROPRIEDADE_INT, which leaves the plain COD_PROPRIEDADE name
    /// to the Guid.
    /// </summary>
    [JsonPropertyName("COD_PROPRIEDADE_INT")]
    public int? COD_PROPRIEDADE { get; set; }
    
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE_GUID { get; set; }
    
    [JsonPropertyName("NUMERO_ANIMAIS")]
    public int? NUMERO_ANIMAIS { get; set; }
}
