/*
 * Carries one evento sanitário by int keys for the animal and the event type. It can carry the
 * loaded animal and type objects, and it builds a display label for the animal.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteEventoSanitarioDto : BaseDto
{
    [JsonPropertyName("COD_OV_LEITE_EVENTO_SANITARIO")]
    public int? COD_OV_LEITE_EVENTO_SANITARIO { get; set; }
    
    [JsonPropertyName("DAT_EVENTO")]
    public DateTime DAT_EVENTO { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
    public int COD_OV_LEITE_ANIMAL { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_TIPO_EVENTO_SANITARIO")]
    public int COD_OV_LEITE_TIPO_EVENTO_SANITARIO { get; set; }
    
    [JsonPropertyName("DSC_OBSERVACAO")]
    public string? DSC_OBSERVACAO { get; set; }
    
    [JsonPropertyName("OV_LEITE_ANIMAL")]
    public OvLeiteAnimalDto? OV_LEITE_ANIMAL { get; set; }
    
    [JsonPropertyName("TIPO_EVENTO_SANITARIO")]
    public OvLeiteTipoEventoSanitarioDto? TIPO_EVENTO_SANITARIO { get; set; }

    /// <summary>
    /// With OV_LEITE_ANIMAL loaded, every read rebuilds the label and overwrites any value set
    /// earlier. The label is NM_ANIMAL alone, or NM_ANIMAL + " | BRINCO Nº " + DSC_IDENTIFICACAO
    /// when an identification exists. With no animal loaded, the getter returns whatever is stored.
    /// </summary>
    [JsonPropertyName("ANIMAL_TEXT")]
    public string ANIMAL_TEXT
    {
        get
        {
            if (OV_LEITE_ANIMAL == null)
            {
                return _animalText;
            }

            if (OV_LEITE_ANIMAL.DSC_IDENTIFICACAO != null)
            {
                _animalText = OV_LEITE_ANIMAL.NM_ANIMAL + " | BRINCO Nº " + OV_LEITE_ANIMAL.DSC_IDENTIFICACAO;
            }
            else
            {
                _animalText = OV_LEITE_ANIMAL.NM_ANIMAL;
            }

            return _animalText;
        }
        set
        {
            _animalText = value;
        } 
    }
    /// <summary>
    /// Backing store, starting empty, that the getter returns unchanged while no animal is loaded.
    /// </summary>
    private string _animalText = string.Empty;
}
