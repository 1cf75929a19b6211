/*
 * Holds an animal's record as flat, upper-case fields: identity, sex, life-event dates, status
 * flags, value, birth weight, and codes for property, lot, breed, species, birth, use type and
 * covering situation. The five status flags are non-nullable bools that default to false. All
 * other fields are nullable, so an absent value stays null instead of taking a default.
 */
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
public class AnimalDto : BaseDto
{
    public int? COD_ANIMAL { get; set; }
    public int? COD_CATEGORIA_ANIMAL { get; set; }
    public string? NM_ANIMAL { get; set; }
    public string? DSC_IDENTIFICACAO { get; set; }
    public string? FLG_SEXO { get; set; }
    public DateTime? DAT_NASCIMENTO { get; set; }
    public DateTime? DAT_AQUISICAO { get; set; }
    public DateTime? DAT_MORTE { get; set; }
    public DateTime? DAT_VENDA { get; set; }
    public DateTime? DAT_ULTIMO_PARTO { get; set; }
    /// <summary>
    /// The using alias makes this attribute Newtonsoft's JsonConverterAttribute. The converter is
    /// therefore applied only when Newtonsoft.Json reads or writes this type, and System.Text.Json
    /// ignores it.
    /// </summary>
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ANIMAL_MORTO { get; set; }
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ANIMAL_ABATE { get; set; }
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ANIMAL_VENDIDO { get; set; }
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ANIMAL_VALOR_GENETICO { get; set; }
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_NATIMORTO { get; set; }
    public decimal? VLR_ANIMAL { get; set; }
    public int? COD_PROPRIEDADE { get; set; }
    public int? COD_LOTE_PRODUCAO { get; set; }
    public int? COD_RACA { get; set; }
    public int? COD_ESPECIE { get; set; }
    public int? COD_PARTO { get; set; }
    public int? COD_TIPO_USO { get; set; }
    public decimal? VLR_PESO_NASCIMENTO { get; set; }
    public Guid? COD_SITUACAO_COBERTURA { get; set; }
    public int? NU_VIDA_UTIL { get; set; }
}
