/*
 * Return shape of a parto built on BaseReturnDto, with Guid keys and the mother as
 * OvLeiteAnimalReturnDto. The linked cobertura is the Row property, serialized under the COBERTURA
 * name.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeitePartoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_OV_LEITE_PARTO")]
    public Guid? COD_OV_LEITE_PARTO { get; set; }
    
    [JsonPropertyName("DAT_PARTO")]
    public DateTime? DatParto { get; set; }

    [JsonPropertyName("COD_MAE")]
    public Guid? CodMae { get; set; }
    
    [JsonPropertyName("MAE")]
    public OvLeiteAnimalReturnDto? MAE { get; set; }

    [JsonPropertyName("COBERTURA")]
    public OvLeiteCoberturaDto Row { get; set; }
}
