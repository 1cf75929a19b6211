/*
 * Input link between an area and a strategy, bound by Newtonsoft.Json; the recommendation flag is
 * read through BoolConverterUtilities, and each code is a nullable int.
 */
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;

namespace SolvoRa.Application.Dtos.Fip;

public class FipAreaEstrategiaDto : BaseDto
{
    public int? COD_AREA_ESTRATEGIA { get; set; }
    public int? COD_AREA { get; set; }
    public int? COD_ESTRATEGIA { get; set; }
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_RECOMENDACAO { get; set; }
}
