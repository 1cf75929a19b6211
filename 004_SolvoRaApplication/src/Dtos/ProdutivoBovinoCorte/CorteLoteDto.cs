/*
 * Carries a cattle lot on a property, tied to one animal category. It holds a name, an animal
 * count, and activation and deactivation dates.
 */
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteLoteDto : BaseDto
{
    public int? COD_CORTE_LOTE { get; set; }
    public int COD_PROPRIEDADE { get; set; }
    public int COD_CORTE_ANIMAL_CATEGORIA { get; set; }
    public string NM_LOTE { get; set; }
    public DateTime? DAT_ATIVACAO { get; set; }
    public DateTime? DAT_DESATIVACAO { get; set; }
    public int NU_ANIMAIS { get; set; }

    /// <summary>
    /// FLG_DESATIVADO is non-nullable while FLG_MIGRACAO_DADOS is nullable. Both go through
    /// BoolConverterUtilities under Newtonsoft.Json.
    /// </summary>
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_DESATIVADO { get; set; }

    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_MIGRACAO_DADOS { get; set; }
}
