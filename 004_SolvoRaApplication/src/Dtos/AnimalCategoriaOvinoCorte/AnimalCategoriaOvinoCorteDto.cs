/*
 * Sheep category summary with the same fields and JSON names as AnimalCategoriaCorteReturnDto:
 * integer id, name, animal count, and optional average weight and value, on top of BaseReturnDto.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AnimalCategoriaOvinoCorte;

public class AnimalCategoriaOvinoCorteDto : BaseReturnDto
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
