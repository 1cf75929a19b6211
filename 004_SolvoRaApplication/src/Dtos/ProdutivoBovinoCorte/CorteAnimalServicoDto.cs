/*
 * Carries one individually tracked service animal on a property, with entry and optional exit
 * dates, useful life and value. Three converted flags mark the animal as dead, slaughtered or
 * sold.
 */
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteAnimalServicoDto : BaseDto
{
    public int? COD_CORTE_ANIMAL_SERVICO { get; set; }
    public int COD_PROPRIEDADE { get; set; }
    public int COD_ESPECIE { get; set; }
    public string NM_ANIMAL { get; set; }
    public string FLG_SEXO { get; set; }
    public DateTime DAT_ENTRADA { get; set; }
    /// <summary>
    /// A null DAT_SAIDA is how an animal with no exit is held; DAT_ENTRADA has no such option.
    /// </summary>
    public DateTime? DAT_SAIDA { get; set; }
    public int? VIDA_UTIL { get; set; }
    public decimal? VALOR { get; set; }

    /// <summary>
    /// The three status flags are non-nullable bools, so an absent flag becomes false. Each one
    /// goes through BoolConverterUtilities under Newtonsoft.Json.
    /// </summary>
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ANIMAL_MORTO { get; set; }

    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ANIMAL_ABATE { get; set; }

    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ANIMAL_VENDIDO { get; set; }
}
