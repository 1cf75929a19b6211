/*
 * Carries a weighing of a lot and category on a date, with the current weight. It also holds the
 * previous weighing's date and value, two daily-gain figures, and the lot and category names for
 * display.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CortePesagemDto: BaseDto
{
    /// <summary>
    /// Each JsonPropertyName repeats its property name. This makes System.Text.Json keep these
    /// upper-case keys even when a naming policy such as camelCase is configured.
    /// </summary>
    [JsonPropertyName("COD_CORTE_PESAGEM")]
    public int? COD_CORTE_PESAGEM { get; set; }
    
    [JsonPropertyName("COD_CORTE_LOTE")]
    public int? COD_CORTE_LOTE { get; set; }
    
    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public int? COD_CORTE_ANIMAL_CATEGORIA { get; set; }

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
