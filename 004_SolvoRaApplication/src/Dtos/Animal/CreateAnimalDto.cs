/*
 * Request body for creating an animal record, mapped to uppercase JSON names on top of BaseDto.
 * Apart from NM_ANIMAL, FLG_SEXO and COD_TIPO_USO, every field is nullable, so a client may omit
 * dates, values, flags and ids such as COD_RACA or COD_PARTO and have them arrive as null.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Animal;

public class CreateAnimalDto : BaseDto
{
    /// <summary>
    /// NM_ANIMAL and FLG_SEXO are non-nullable strings with no default value, so if they are absent
    /// from the JSON they are still null at runtime.
    /// </summary>
    [JsonPropertyName("NM_ANIMAL")]
    public string NM_ANIMAL { get; set; }

    [JsonPropertyName("DSC_IDENTIFICACAO")]
    public string? DSC_IDENTIFICACAO { get; set; }

    [JsonPropertyName("DAT_NASCIMENTO")]
    public DateTime? DAT_NASCIMENTO { get; set; }

    [JsonPropertyName("FLG_SEXO")]
    public string FLG_SEXO { get; set; }

    [JsonPropertyName("COD_CATEGORIA_ANIMAL")]
    public Guid? COD_CATEGORIA_ANIMAL { get; set; }

    [JsonPropertyName("DAT_ULTIMO_PARTO")]
    public DateTime? DAT_ULTIMO_PARTO { get; set; }

    [JsonPropertyName("COD_LOTE_PRODUCAO")]
    public Guid? COD_LOTE_PRODUCAO { get; set; }

    [JsonPropertyName("COD_RACA")]
    public Guid? COD_RACA { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE { get; set; }

    /// <summary>
    /// The use type id is the only non-nullable Guid here, so an omitted value leaves the type's
    /// default instead of null.
    /// </summary>
    [JsonPropertyName("COD_TIPO_USO")]
    public Guid COD_TIPO_USO { get; set; }

    [JsonPropertyName("COD_ESPECIE")]
    public Guid? COD_ESPECIE { get; set; }

    [JsonPropertyName("VLR_ANIMAL")]
    public decimal? VLR_ANIMAL { get; set; }

    [JsonPropertyName("FLG_ANIMAL_VALOR_GENETICO")]
    public bool? FLG_ANIMAL_VALOR_GENETICO { get; set; }

    [JsonPropertyName("NU_VIDA_UTIL")]
    public int? NU_VIDA_UTIL { get; set; }

    [JsonPropertyName("DAT_AQUISICAO")]
    public DateTime? DAT_AQUISICAO { get; set; }

    [JsonPropertyName("COD_PARTO")]
    public Guid? COD_PARTO { get; set; }

    [JsonPropertyName("VLR_PESO_NASCIMENTO")]
    public decimal? VLR_PESO_NASCIMENTO { get; set; }
}
