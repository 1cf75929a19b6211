/*
 * Input shape for an individually tracked animal, with property and species keys, name, sex, entry
 * and optional exit dates, optional lifespan and value, and three status flags. The Newtonsoft
 * converter alias applies BoolConverterUtilities to those flags.
 */
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCorteAnimalServicoDto : BaseDto
{
    public int? COD_CORTE_ANIMAL_SERVICO { get; set; }
    public int COD_PROPRIEDADE { get; set; }
    public int COD_ESPECIE { get; set; }
    public string NM_ANIMAL { get; set; }
    public string FLG_SEXO { get; set; }
    public DateTime DAT_ENTRADA { get; set; }
    public DateTime? DAT_SAIDA { get; set; }
    public int? VIDA_UTIL { get; set; }
    public decimal? VALOR { get; set; }
    /// <summary>
    /// These three flags are non-nullable, so a payload that omits one leaves it false.
    /// </summary>
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ANIMAL_MORTO { get; set; }
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ANIMAL_ABATE { get; set; }
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ANIMAL_VENDIDO { get; set; }
}
