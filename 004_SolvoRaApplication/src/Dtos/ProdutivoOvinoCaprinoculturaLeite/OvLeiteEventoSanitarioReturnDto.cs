/*
 * Return shape of an evento sanitário with Guid keys for the animal and the event type, their
 * loaded objects and a category description. It also has an ANIMAL_TEXT label built the same way
 * as in OvLeiteEventoSanitarioDto.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteEventoSanitarioReturnDto : BaseDto
{
    [JsonPropertyName("COD_OV_LEITE_EVENTO_SANITARIO")]
    public int? COD_OV_LEITE_EVENTO_SANITARIO { get; set; }
    
    [JsonPropertyName("DAT_EVENTO")]
    public DateTime DatEvento { get; set; }
    
    /// <summary>
    /// Guid key under the same JSON name that OvLeiteEventoSanitarioDto uses for its int key.
    /// </summary>
    [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
    public Guid CodOvLeiteAnimal { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_TIPO_EVENTO_SANITARIO")]
    public Guid CodOvLeiteTipoEventoSanitario { get; set; }
    
    [JsonPropertyName("DSC_OBSERVACAO")]
    public string? DscObservacao { get; set; }
    
    [JsonPropertyName("OV_LEITE_ANIMAL")]
    public OvLeiteAnimalDto? CodOvLeiteAnimalNavigation { get; set; }
    
    [JsonPropertyName("TIPO_EVENTO_SANITARIO")]
    public OvLeiteTipoEventoSanitarioDto? CodOvLeiteTipoEventoSanitarioNavigation { get; set; }

    [JsonPropertyName("DSC_CATEGORIA_ANIMAL")]
    public string? DSC_CATEGORIA_ANIMAL { get; set; }
    
    /// <summary>
    /// Built from CodOvLeiteAnimalNavigation: name X with identification 12 gives "X | BRINCO Nº
    /// 12", and with no identification it gives just X. A value set from outside lasts only while
    /// the navigation is null, because any read with it loaded overwrites the field.
    /// </summary>
    [JsonPropertyName("ANIMAL_TEXT")]
    public string ANIMAL_TEXT
    {
        get
        {
            if (CodOvLeiteAnimalNavigation == null)
            {
                return _animalText;
            }

            if (CodOvLeiteAnimalNavigation.DSC_IDENTIFICACAO != null)
            {
                _animalText = CodOvLeiteAnimalNavigation.NM_ANIMAL + " | BRINCO Nº " + CodOvLeiteAnimalNavigation.DSC_IDENTIFICACAO;
            }
            else
            {
                _animalText = CodOvLeiteAnimalNavigation.NM_ANIMAL;
            }

            return _animalText;
        }
        set
        {
            _animalText = value;
        } 
    }
    /// <summary>
    /// Backing store, starting empty, returned as it is when no navigation object is loaded.
    /// </summary>
    private string _animalText = string.Empty;
}
