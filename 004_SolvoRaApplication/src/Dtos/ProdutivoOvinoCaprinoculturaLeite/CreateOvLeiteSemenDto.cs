/*
 * Request body for creating a semen record: optional species, breed, name and sexed flag, a
 * required animal key, and a nested animal object.
 */
using System.Text.Json.Serialization;
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class CreateOvLeiteSemenDto : Requests.RequestBase
{

    [JsonPropertyName("COD_OV_LEITE_ESPECIE")]
    public Guid? COD_OV_LEITE_ESPECIE { get; set; }

    [JsonPropertyName("COD_OV_LEITE_RACA")]
    public Guid? COD_OV_LEITE_RACA { get; set; }

    [JsonPropertyName("NM_ANIMAL")]
    public string? NM_ANIMAL { get; set; }

    [JsonPropertyName("FLG_SEXADO")]
    public bool? FLG_SEXADO { get; set; }

    [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
    public Guid COD_OV_LEITE_ANIMAL { get; set; }

    /// <summary>
    /// Starts as an empty animal object, so it is non-null unless the payload sets it to null.
    /// </summary>
    [JsonPropertyName("ANIMAL")]
    public OvLeiteAnimalDto ANIMAL { get; set; } = new OvLeiteAnimalDto();
}
