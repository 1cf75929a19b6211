/*
 * Carries a weighing result under the same JSON keys as CortePesagemDto. The category key is a
 * Guid here, while the weighing and lot keys stay nullable ints.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CortePesagemReturnDto : BaseDto
{
    [JsonPropertyName("COD_CORTE_PESAGEM")]
    public int? COD_CORTE_PESAGEM { get; set; }

    [JsonPropertyName("COD_CORTE_LOTE")]
    public int? COD_CORTE_LOTE { get; set; }
    
    /// <summary>
    /// This is a non-nullable Guid, so a missing COD_CORTE_ANIMAL_CATEGORIA reads as Guid.Empty. An
    /// integer value in the JSON fails to deserialize under System.Text.Json.
    /// </summary>
    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }
    
    [JsonPropertyName("DAT_PESAGEM")]
    public DateTime DAT_PESAGEM { get; set; }
    
    [JsonPropertyName("NU_PESO_ATUAL")]
    public decimal? NU_PESO_ATUAL { get; set; }
    
    [JsonPropertyName("NM_CORTE_ANIMAL_CATEGORIA")]
    public string NM_CORTE_ANIMAL_CATEGORIA { get; set; }
    
    [JsonPropertyName("NM_CORTE_LOTE")]
    public string NM_CORTE_LOTE { get; set; }
    
    [JsonPropertyName("DAT_ULTIMA_PESAGEM")]
    public DateTime? DAT_ULTIMA_PESAGEM { get; set; }
    
    [JsonPropertyName("VLR_ULTIMA_PESAGEM")]
    public decimal? VLR_ULTIMA_PESAGEM { get; set; }
    
    [JsonPropertyName("VLR_ULT_GMD")]
    public decimal? VLR_ULT_GMD { get; set; }
    
    [JsonPropertyName("VLR_GMD_ATUAL")]
    public decimal? VLR_GMD_ATUAL { get; set; }
}
