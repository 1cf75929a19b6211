/*
 * Animal record carrying dates, values, identification, status flags, latest production figures
 * and the animal's semen entries. Each reference comes as an int key hidden from System.Text.Json
 * and a Guid key that takes the public JSON name. Three read-only properties are computed on every
 * read: IS_FORNECEDOR_SEMEN from FLG_SEXO and SEMEN, NM_ANIMAL_OR_BRINCO from NM_ANIMAL and
 * DSC_IDENTIFICACAO, and TEXT from IS_FORNECEDOR_SEMEN and NM_ANIMAL. Boolean flags carry
 * converters for both System.Text.Json and Newtonsoft.Json, so either serializer applies custom
 * handling.
 */
using SolvoRa.Domain.Utilities;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteAnimalDto : BaseDto
{
    [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
    public int? COD_OV_LEITE_ANIMAL { get; set; }

    [JsonPropertyName("DAT_AQUISICAO")]
    public DateTime? DAT_AQUISICAO { get; set; }

    [JsonPropertyName("DAT_MORTE")]
    public DateTime? DAT_MORTE { get; set; }

    [JsonPropertyName("DAT_NASCIMENTO")]
    public DateTime? DAT_NASCIMENTO { get; set; }

    [JsonPropertyName("DAT_ULTIMO_PARTO")]
    public DateTime? DAT_ULTIMO_PARTO { get; set; }

    [JsonPropertyName("DAT_VENDA")]
    public DateTime? DAT_VENDA { get; set; }

    [JsonPropertyName("VLR_ANIMAL")]
    public decimal? VLR_ANIMAL { get; set; }

    [JsonPropertyName("VLR_PESO_NASCIMENTO")]
    public decimal? VLR_PESO_NASCIMENTO { get; set; }

    [JsonPropertyName("COD_OV_LEITE_SITUACAO_COBERTURA")]
    public Guid? COD_OV_LEITE_SITUACAO_COBERTURA { get; set; }

    /// <summary>
    /// JsonIgnore keeps this int out of System.Text.Json in both directions, so its
    /// JsonPropertyName has no effect there. The client sees only the Guid sibling under
    /// COD_OV_LEITE_CATEGORIA_ANIMAL, and the same holds for each _INT pair below.
    /// </summary>
    [JsonIgnore]
    [JsonPropertyName("COD_OV_LEITE_CATEGORIA_ANIMAL_INT")]
    public int? COD_OV_LEITE_CATEGORIA_ANIMAL { get; set; }

    [JsonPropertyName("COD_OV_LEITE_CATEGORIA_ANIMAL")]
    public Guid? COD_OV_LEITE_CATEGORIA_ANIMAL_GUID { get; set; }

    [JsonIgnore]
    [JsonPropertyName("COD_OV_LEITE_ESPECIE_INT")]
    public int? COD_OV_LEITE_ESPECIE { get; set; }

    [JsonPropertyName("COD_OV_LEITE_ESPECIE")]
    public Guid? COD_OV_LEITE_ESPECIE_GUID { get; set; }

    [JsonIgnore]
    [JsonPropertyName("COD_OV_LEITE_LOTE_PRODUCAO_INT")]
    public int? COD_OV_LEITE_LOTE_PRODUCAO { get; set; }

    [JsonPropertyName("COD_OV_LEITE_LOTE_PRODUCAO")]
    public Guid? COD_OV_LEITE_LOTE_PRODUCAO_GUID { get; set; }

    [JsonIgnore]
    [JsonPropertyName("COD_OV_LEITE_PARTO_INT")]
    public int? COD_OV_LEITE_PARTO { get; set; }

    [JsonPropertyName("COD_OV_LEITE_PARTO")]
    public Guid? COD_OV_LEITE_PARTO_GUID { get; set; }

    [JsonIgnore]
    [JsonPropertyName("COD_OV_LEITE_RACA_INT")]
    public int? COD_OV_LEITE_RACA { get; set; }

    [JsonPropertyName("COD_OV_LEITE_RACA")]
    public Guid? COD_OV_LEITE_RACA_GUID { get; set; }

    [JsonIgnore]
    [JsonPropertyName("COD_OV_LEITE_TIPO_USO_INT")]
    public int? COD_OV_LEITE_TIPO_USO { get; set; }

    [JsonPropertyName("COD_OV_LEITE_TIPO_USO")]
    public Guid? COD_OV_LEITE_TIPO_USO_GUID { get; set; }

    [JsonIgnore]
    [JsonPropertyName("COD_PROPRIEDADE_INT")]
    public int? COD_PROPRIEDADE { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE_GUID { get; set; }

    [JsonPropertyName("NU_VIDA_UTIL")]
    public int? NU_VIDA_UTIL { get; set; }

    [JsonPropertyName("DSC_IDENTIFICACAO")]
    public string DSC_IDENTIFICACAO { get; set; }

    [JsonPropertyName("FLG_SEXO")]
    public string FLG_SEXO { get; set; }

    /// <summary>
    /// Both attributes are needed: the first applies when System.Text.Json handles the object and
    /// the second when Newtonsoft.Json does. Removing one leaves that serializer without this
    /// converter.
    /// </summary>
    [JsonPropertyName("FLG_ANIMAL_VALOR_GENETICO")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ANIMAL_VALOR_GENETICO { get; set; }

    [JsonPropertyName("FLG_NATIMORTO")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_NATIMORTO { get; set; }

    [JsonPropertyName("FLG_ANIMAL_VENDIDO")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ANIMAL_VENDIDO { get; set; }

    [JsonPropertyName("FLG_ANIMAL_MORTO")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ANIMAL_MORTO { get; set; }

    [JsonPropertyName("FLG_ANIMAL_ABATE")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ANIMAL_ABATE { get; set; }

    [JsonPropertyName("disabled")]
    public bool Disabled { get; set; }

    [JsonPropertyName("PROPRIEDADE_NOME")]
    public string? PROPRIEDADE_NOME { get; set; }

    /// <summary>
    /// There is no setter, so the value is recomputed on every read and an incoming value cannot
    /// set it.
    /// </summary>
    [JsonPropertyName("IS_FORNECEDOR_SEMEN")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool IS_FORNECEDOR_SEMEN
    {
        get
        {
            // Only an exact, case-sensitive "M" qualifies, and the animal then counts as a
            // supplier when at least one SEMEN entry has no DatExclusao. For example, "M" with two
            // entries that both have DatExclusao set yields false, and "m" always yields false. A
            // null SEMEN would make Any throw.
            if (FLG_SEXO == "M")
                return SEMEN.Any(w => !w.DatExclusao.HasValue);

            return false;
        }
    }

    [JsonPropertyName("NM_ANIMAL_OR_BRINCO")]
    public string NM_ANIMAL_OR_BRINCO
    {
        get
        {
            // A null or empty name falls back to the identification tag, so NM_ANIMAL "" with
            // DSC_IDENTIFICACAO "1042" gives "1042 (Número/Brinco)". A name made only of spaces is
            // kept as is.
            return NM_ANIMAL != null && NM_ANIMAL != "" ? NM_ANIMAL : $"{DSC_IDENTIFICACAO} (Número/Brinco)";
        }
    }

    [JsonPropertyName("TEXT")]
    public string TEXT
    {
        get
        {
            // Suppliers get a suffix, so "Bode" becomes "Bode (sêmen)". Otherwise NM_ANIMAL is
            // returned unchanged, even when empty, with no fallback to the tag as in
            // NM_ANIMAL_OR_BRINCO.
            return IS_FORNECEDOR_SEMEN ? $"{NM_ANIMAL} (sêmen)" : NM_ANIMAL;
        }
    }

    /// <summary>
    /// Defaults to an empty string, which NM_ANIMAL_OR_BRINCO treats the same as null.
    /// </summary>
    [JsonPropertyName("NM_ANIMAL")]
    public string NM_ANIMAL { get; set; } = string.Empty;

    [JsonPropertyName("DAT_ULTIMA_PESAGEM")]

    public DateTime? DAT_ULTIMA_PESAGEM { get; set; }

    [JsonPropertyName("IDADE_MESES")]
    public double? IDADE_MESES { get; set; }

    [JsonPropertyName("DEL")]
    public int? DEL { get; set; }

    [JsonPropertyName("VLR_ULT_CON_LEITEIRO")]
    public decimal? VlrUltControleLeiteiro { get; set; }

    [JsonPropertyName("DAT_PREVISAO_SECAGEM")]
    public DateTime? DAT_PREVISAO_SECAGEM { get; set; }

    [JsonPropertyName("VLR_GMD_ATUAL")]
    public decimal? VlrGmdAtual { get; set; }

    [JsonPropertyName("VLR_ULT_GMD")]
    public decimal? VlrUltGMD { get; set; }

    /// <summary>
    /// Starts empty, so IS_FORNECEDOR_SEMEN can call Any when no entries were set.
    /// </summary>
    [JsonPropertyName("SEMEN")]
    public ICollection<OvLeiteSemenDto> SEMEN { get; set; } = new List<OvLeiteSemenDto>();
}
