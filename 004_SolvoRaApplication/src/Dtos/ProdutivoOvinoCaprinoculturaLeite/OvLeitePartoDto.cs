/*
 * Carries a parto with its date, optional int mother key and a CRIA array of OvLeiteAnimalDto that
 * defaults to empty rather than null.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeitePartoDto : BaseDto
{
    public int? COD_OV_LEITE_PARTO { get; set; }
    public DateTime DAT_PARTO { get; set; }
    public int? COD_MAE { get; set; }
    public OvLeiteAnimalDto[] CRIA { get; set; } = Array.Empty<OvLeiteAnimalDto>();
}
