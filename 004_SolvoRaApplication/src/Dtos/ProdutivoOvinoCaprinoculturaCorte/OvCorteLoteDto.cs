/*
 * Input shape for a lot, with required property and category keys, a name, optional activation and
 * deactivation dates, and an animal count.
 */
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCorteLoteDto : BaseDto
{
    public int? COD_CORTE_LOTE { get; set; }
    public int COD_PROPRIEDADE { get; set; }
    public int COD_CORTE_ANIMAL_CATEGORIA { get; set; }
    public string NM_LOTE { get; set; }
    public DateTime? DAT_ATIVACAO { get; set; }
    public DateTime? DAT_DESATIVACAO { get; set; }
    public int NU_ANIMAIS { get; set; }

    /// <summary>
    /// The Newtonsoft converter handles both flags, and FLG_DESATIVADO, being non-nullable, is
    /// false when omitted, whereas FLG_MIGRACAO_DADOS can stay null.
    /// </summary>
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_MIGRACAO_DADOS { get; set; }

    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_DESATIVADO { get; set; }
}
