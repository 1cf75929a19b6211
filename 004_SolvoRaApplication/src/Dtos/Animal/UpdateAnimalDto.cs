/*
 * Holds the editable fields of one COD_ANIMAL record: name, identification, sex, dates, money and
 * weight values, five status flags and several Guid references. Most fields are nullable and start
 * as null, so a key left out of the payload stays null, not zero.
 */
using System.Text.Json.Serialization;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.Animal;

public class UpdateAnimalDto : BaseDto
{
    /// <summary>
    /// Unlike the other references, the record's own key is an int, not a Guid.
    /// </summary>
    [JsonPropertyName("COD_ANIMAL")]
    public int? COD_ANIMAL { get; set; } = null;
    [JsonPropertyName("NU_VIDA_UTIL")]
    public int? NU_VIDA_UTIL { get; set; } = null;
    [JsonPropertyName("DSC_IDENTIFICACAO")]
    public string? DSC_IDENTIFICACAO { get; set; } = null;
    /// <summary>
    /// The five FLG_ booleans are read and written through ConverterBoolUtilities instead of the
    /// default bool handling, and each stays false when its key is absent.
    /// </summary>
    [JsonPropertyName("FLG_ANIMAL_ABATE")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    public bool FLG_ANIMAL_ABATE { get; set; } = false;
    [JsonPropertyName("FLG_ANIMAL_MORTO")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    public bool FLG_ANIMAL_MORTO { get; set; } = false;
    [JsonPropertyName("FLG_ANIMAL_VALOR_GENETICO")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    public bool FLG_ANIMAL_VALOR_GENETICO { get; set; } = false;
    [JsonPropertyName("FLG_ANIMAL_VENDIDO")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    public bool FLG_ANIMAL_VENDIDO { get; set; } = false;
    [JsonPropertyName("FLG_NATIMORTO")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    public bool FLG_NATIMORTO { get; set; } = false;
    /// <summary>
    /// FLG_SEXO is a plain string and does not go through that converter.
    /// </summary>
    [JsonPropertyName("FLG_SEXO")]
    public string? FLG_SEXO { get; set; } = null;
    [JsonPropertyName("DAT_AQUISICAO")]
    public DateTime? DAT_AQUISICAO { get; set; } = null;
    [JsonPropertyName("DAT_MORTE")]
    public DateTime? DAT_MORTE { get; set; } = null;
    [JsonPropertyName("DAT_NASCIMENTO")]
    public DateTime? DAT_NASCIMENTO { get; set; } = default!;
    [JsonPropertyName("DAT_ULTIMO_PARTO")]
    public DateTime? DAT_ULTIMO_PARTO { get; set; } = null;
    [JsonPropertyName("DAT_VENDA")]
    public DateTime? DAT_VENDA { get; set; } = null;
    /// <summary>
    /// default! leaves NM_ANIMAL null until it is set, even though its type is non-nullable.
    /// </summary>
    [JsonPropertyName("NM_ANIMAL")]
    public string NM_ANIMAL { get; set; } = default!;
    [JsonPropertyName("VLR_ANIMAL")]
    public decimal? VLR_ANIMAL { get; set; } = default!;
    [JsonPropertyName("VLR_PESO_NASCIMENTO")]
    public decimal? VLR_PESO_NASCIMENTO { get; set; } = default!;
    /// <summary>
    /// COD_ESPECIE and COD_TIPO_USO are the only non-nullable Guids, so an absent key gives their
    /// default value rather than null.
    /// </summary>
    [JsonPropertyName("COD_ESPECIE")]
    public Guid COD_ESPECIE { get; set; } = default!;
    [JsonPropertyName("COD_TIPO_USO")]
    public Guid COD_TIPO_USO { get; set; } = default!;
    [JsonPropertyName("COD_CATEGORIA_ANIMAL")]
    public Guid? COD_CATEGORIA_ANIMAL { get; set; } = default!;
    [JsonPropertyName("COD_LOTE_PRODUCAO")]
    public Guid? COD_LOTE_PRODUCAO { get; set; } = default!;
    [JsonPropertyName("COD_PARTO")]
    public Guid? COD_PARTO { get; set; } = default!;
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE { get; set; } = default!;
    [JsonPropertyName("COD_RACA")]
    public Guid? COD_RACA { get; set; } = null;
    [JsonPropertyName("COD_SITUACAO_COBERTURA")]
    public Guid? COD_SITUACAO_COBERTURA { get; set; } = null;
}
