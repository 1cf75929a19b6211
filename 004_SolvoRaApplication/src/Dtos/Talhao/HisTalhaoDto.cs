/*
 * Flat talhao record keyed by int codes, holding area breakdowns, key dates and four flags. It has
 * no JsonPropertyName attributes, so its keys follow the property names and any naming policy.
 * HisTalhaoReturnDto maps the same data with Guid keys and nested objects.
 */
using SolvoRa.Domain.Utilities;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class HisTalhaoDto : BaseDto
{
    public int? COD_HIS_TALHAO { get; set; }
    public int COD_TALHAO { get; set; }
    public int? COD_TALHAO_PAI { get; set; }
    public int? COD_ATIVIDADE { get; set; }
    public int? COD_TIPO_IRRIGACAO { get; set; }
    public int? COD_ESTAGIO_TALHAO { get; set; }
    public int? COD_SAFRA { get; set; }
    public string NM_TALHAO { get; set; }
    /// <summary>
    /// Non-nullable, so an absent total binds as 0, while the other areas stay null.
    /// </summary>
    public decimal NU_AREA_TOTAL { get; set; }
    public decimal? NU_AREA_ACUDE_REPRESA { get; set; }
    public decimal? NU_AREA_BENFEITORIA { get; set; }
    public decimal? NU_AREA_ESTRADA { get; set; }
    public decimal? NU_AREA_APP { get; set; }
    public decimal? NU_AREA_RESERVA_LEGAL { get; set; }
    public DateTime? DAT_ATIVACAO { get; set; }
    public DateTime? DAT_PLANTIO { get; set; }
    public DateTime? DAT_INATIVACAO { get; set; }
    public Guid? COD_PROPRIEDADE_AREA { get; set; }
    /// <summary>
    /// Each flag carries one converter per serializer. Both are fully qualified because the
    /// System.Text.Json and Newtonsoft attributes share the name JsonConverter.
    /// </summary>
    [System.Text.Json.Serialization.JsonConverter(typeof(ConverterBoolUtilities))]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_ARRENDADO { get; set; }
    /// <summary>
    /// FLG_ATIVO is the only non-nullable flag, so it is false when absent.
    /// </summary>
    [System.Text.Json.Serialization.JsonConverter(typeof(ConverterBoolUtilities))]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ATIVO { get; set; }
    [System.Text.Json.Serialization.JsonConverter(typeof(ConverterBoolUtilities))]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_PERENIDADE_ANUAL { get; set; }
    [System.Text.Json.Serialization.JsonConverter(typeof(ConverterBoolUtilities))]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_CONSORCIADA { get; set; }
}
