/*
 * Read model for an ovino meat lot as sent in JSON: the lot's property, category, name, headcount
 * and activation and deactivation dates, with each property mapped to an upper-case JSON key.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.LoteOvinoCorte;

public class LoteOvinoCorteDto : BaseReturnDto
{
    [JsonPropertyName("FLG_SEXO")]
    public string FLG_SEXO { get; set; }

    /// <summary>
    /// The integer lot code travels under COD_CORTE_LOTE and may be null.
    /// </summary>
    [JsonPropertyName("COD_CORTE_LOTE")]
    public int? CodOvCorteLote { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid CodOvCorteAnimalCategoria { get; set; }

    [JsonPropertyName("NM_LOTE")]
    public string NmLote { get; set; }

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DatAtivacao { get; set; }

    [JsonPropertyName("DAT_DESATIVACAO")]
    public DateTime? DatDesativacao { get; set; }

    [JsonPropertyName("NU_ANIMAIS")]
    public int NuAnimais { get; set; }

    [JsonPropertyName("FLG_DESATIVADO")]
    public bool FlgDesativado { get; set; }

    [JsonPropertyName("FLG_MIGRACAO_DADOS")]
    public bool? FlgMigracaoDados { get; set; }

    /// <summary>
    /// A lower-case key set apart from FLG_DESATIVADO; the two are read and written independently.
    /// </summary>
    [JsonPropertyName("disabled")]
    public bool? Disabled { get; set; }
}
