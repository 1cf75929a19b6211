/*
 * Category summary sent out under uppercase JSON names: an integer category id, the name, an
 * animal count and optional average weight and value. The movement DTOs refer to categories by
 * Guid instead.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AnimalCategoriaCorte;

public class AnimalCategoriaCorteReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public int? COD_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("NM_CATEGORIA")]
    public string NM_CATEGORIA { get; set; }

    [JsonPropertyName("NU_ANIMAIS")]
    public int NU_ANIMAIS { get; set; }

    [JsonPropertyName("PESO_MEDIO_CATEGORIA")]
    public decimal? PESO_MEDIO_CATEGORIA { get; set; }

    [JsonPropertyName("VLR_MEDIO_CATEGORIA")]
    public decimal? VLR_MEDIO_CATEGORIA { get; set; }
}
