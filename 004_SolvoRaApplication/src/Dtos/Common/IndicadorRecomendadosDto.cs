/*
 * Flat JSON shape for an indicator row whose C# names match their keys. It carries a number,
 * description, abbreviation, period in months, an optional unit id and text, an ordering value,
 * four flags, and the DAT_ timestamps with their COD_USUARIO_ ids. It has no base type, so RowId
 * and those timestamp fields are declared here directly.
 */
using System.Text.Json.Serialization;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.Common;

public class IndicadorRecomendadosDto
{
    [JsonPropertyName("COD_INDICADOR")]
    public int? COD_INDICADOR { get; set; }

    [JsonPropertyName("NU_INDICADOR")]
    public int NU_INDICADOR { get; set; }

    [JsonPropertyName("DSC_INDICADOR")]
    public string DSC_INDICADOR { get; set; }
    
    [JsonPropertyName("DSC_SIGLA")]
    public string DSC_SIGLA { get; set; }

    /// <summary>
    /// A plain int, so a payload without NU_MES_PERIODO yields 0. IndicadorReturnDto reports any
    /// value other than 1 as "ANUAL".
    /// </summary>
    [JsonPropertyName("NU_MES_PERIODO")]
    public int NU_MES_PERIODO { get; set; }

    [JsonPropertyName("COD_UNIDADE_MEDIDA")]
    public Guid? COD_UNIDADE_MEDIDA { get; set; }

    [JsonPropertyName("DSC_UNIDADE_MEDIDA")]
    public string DSC_UNIDADE_MEDIDA { get; set; }

    /// <summary>
    /// SEQ is nullable, so rows without an ordering value deserialize to null rather than 0.
    /// </summary>
    [JsonPropertyName("SEQ")]
    public int? SEQ { get; set; }

    /// <summary>
    /// All four FLG_ properties are read and written through ConverterBoolUtilities instead of the
    /// default bool handling. FLG_MENSAL and FLG_ANUAL are bool? and may stay null. FLG_GERAL and
    /// FLG_MEDIA_PONDERADA keep false whenever their key is absent, because the converter is then
    /// never called.
    /// </summary>
    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("FLG_MENSAL")]
    public bool? FLG_MENSAL { get; set; }

    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("FLG_ANUAL")]
    public bool? FLG_ANUAL { get; set; }

    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("FLG_GERAL")]
    public bool FLG_GERAL { get; set; }

    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("FLG_MEDIA_PONDERADA")]
    public bool FLG_MEDIA_PONDERADA { get; set; }

    [JsonPropertyName("TXT_DESCRICAO")]
    public string TXT_DESCRICAO { get; set; }

    /// <summary>
    /// RowId is a non-null Guid that is set only when the payload carries it.
    /// </summary>
    [JsonPropertyName("RowId")]
    public Guid RowId { get; set; }

    [JsonPropertyName("DAT_INCLUSAO")]
    public DateTime? DAT_INCLUSAO { get; set; }

    [JsonPropertyName("DAT_ALTERACAO")]
    public DateTime? DAT_ALTERACAO { get; set; }

    [JsonPropertyName("DAT_EXCLUSAO")]
    public DateTime? DAT_EXCLUSAO { get; set; }

    [JsonPropertyName("DAT_SINCRONIZACAO")]
    public DateTime? DAT_SINCRONIZACAO { get; set; }

    [JsonPropertyName("COD_USUARIO_INCLUSAO")]
    public Guid? COD_USUARIO_INCLUSAO { get; set; }

    [JsonPropertyName("COD_USUARIO_ALTERACAO")]
    public Guid? COD_USUARIO_ALTERACAO { get; set; }

    [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
    public Guid? COD_USUARIO_EXCLUSAO { get; set; }
}
