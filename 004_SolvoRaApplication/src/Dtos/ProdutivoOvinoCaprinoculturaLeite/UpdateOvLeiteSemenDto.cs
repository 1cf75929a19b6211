/*
 * Update request for semen stock: a nullable sexed flag and a nested ANIMAL object whose category,
 * species and breed Guids and name are all optional.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class UpdateOvLeiteSemenDto : RequestBase
{

    [JsonPropertyName("FLG_SEXADO")]
    public bool? FLG_SEXADO { get; set; }

    /// <summary>
    /// The initializer means a payload that leaves out ANIMAL still has an empty nested object with
    /// all its fields null, while an explicit JSON null replaces it with null.
    /// </summary>
    [JsonPropertyName("ANIMAL")]
    public UpdateAnimalOvLeiteSemenDto ANIMAL { get; set; } = new UpdateAnimalOvLeiteSemenDto();

}


public class UpdateAnimalOvLeiteSemenDto {
    [JsonPropertyName("COD_OV_LEITE_CATEGORIA_ANIMAL")]
    public Guid? COD_OV_LEITE_CATEGORIA_ANIMAL { get; set; }

    [JsonPropertyName("COD_OV_LEITE_ESPECIE")]
    public Guid? COD_OV_LEITE_ESPECIE { get; set; }

    [JsonPropertyName("COD_OV_LEITE_RACA")]
    public Guid? COD_OV_LEITE_RACA { get; set; }

    [JsonPropertyName("NM_ANIMAL")]
    public string? NM_ANIMAL { get; set; }
}
