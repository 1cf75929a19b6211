/*
 * Shapes an EventoSanitario record for JSON output, each property sent under the upper-case name
 * in its JsonPropertyName. Animal and TipoEventoSanitario may be nested beside their Guid keys,
 * and ANIMAL_TEXT builds a display label from Animal.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class EventoSanitarioReturnDto : BaseReturnDto
{
    /// <summary>
    /// Backing store for ANIMAL_TEXT. A value set here is kept only while Animal is null, because
    /// the getter overwrites it otherwise.
    /// </summary>
    private string _animalText;

    [JsonPropertyName("COD_EVENTO_SANITARIO")]
    public int? CodEventoSanitario { get; set; }
    [JsonPropertyName("DAT_EVENTO")]
    public DateTime DatEvento { get; set; }
    [JsonPropertyName("COD_ANIMAL")]
    public Guid CodAnimal { get; set; }

    [JsonPropertyName("ANIMAL")]
    public AnimalReturnDto? Animal { get; set; }

    [JsonPropertyName("COD_TIPO_EVENTO_SANITARIO")]
    public Guid CodTipoEventoSanitario { get; set; }
    [JsonPropertyName("TIPO_EVENTO_SANITARIO")]
    public TipoEventoSanitarioReturnDto? TipoEventoSanitario { get; set; }
    [JsonPropertyName("DSC_OBSERVACAO")]
    public string DscObservacao { get; set; }

    [JsonPropertyName("DSC_CATEGORIA_ANIMAL")]
    public string? DSC_CATEGORIA_ANIMAL { get; set; }
    [JsonPropertyName("ANIMAIS")]
    public Guid[]? ANIMAIS { get; set; }
    [JsonPropertyName("ANIMAL_TEXT")]
    public string? ANIMAL_TEXT
    {
        // With Animal present, the label is rebuilt on each read. For example, NmAnimal "Mimosa"
        // with DscIdentificacao "123" gives "Mimosa | BRINCO Nº 123", and a null DscIdentificacao
        // gives NmAnimal alone.
        get
        {
            if (this.Animal is null)
                return _animalText;

            if (this.Animal.DscIdentificacao is not null)
            {
                _animalText = this.Animal.NmAnimal + " | BRINCO Nº " + this.Animal.DscIdentificacao;
            }
            else
            {
                _animalText = this.Animal.NmAnimal;
            }
            return _animalText;

        }
        set
        {
            _animalText = value;
        }
    }
}
