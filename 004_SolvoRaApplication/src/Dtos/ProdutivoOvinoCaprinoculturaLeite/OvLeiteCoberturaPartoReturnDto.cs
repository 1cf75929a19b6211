/*
 * Return shape joining a parto date and mother Guid with the mother's details, the linked
 * OvLeiteCoberturaDto and a QTD_CRIA count. Its PascalCase properties serialize under upper-case
 * JSON names.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteCoberturaPartoReturnDto : BaseDto
{
    [JsonPropertyName("DAT_PARTO")]
    public DateTime? DatParto { get; set; }

    [JsonPropertyName("COD_MAE")]
    public Guid? CodMae { get; set; }
    
    [JsonPropertyName("MAE")]
    public OvLeiteAnimalFemeaReturnDto? MAE { get; set; }
    
    [JsonPropertyName("COBERTURA")]
    public OvLeiteCoberturaDto COBERTURA { get; set; }
    
    [JsonPropertyName("QTD_CRIA")]
    public int? QtdCria { get; set; }
    
}
