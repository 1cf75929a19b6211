/*
 * Carries a visit record with int keys for the activity, property, project, technician, producer
 * and visit situations. It also holds the reference month and year, check-in and check-out times
 * and coordinates, consultancy hours, distance and free-text notes. Each property has a
 * System.Text.Json name equal to its own name, and the flags also carry a Newtonsoft.Json
 * converter. Nearly every value type is nullable, so absent fields stay null rather than becoming
 * zero or false.
 */
using SolvoRa.Domain.Utilities;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class VisitaDto : BaseDto
{
    /// <summary>
    /// The key is a non-nullable int that defaults to 0, unlike the Guid COD_VISITA of most other
    /// DTOs in this namespace.
    /// </summary>
    [JsonPropertyName("COD_VISITA")]
    public int COD_VISITA { get; set; }

    [JsonPropertyName("NUM_MES_REFERENCIA")]
    public int? NUM_MES_REFERENCIA { get; set; }

    [JsonPropertyName("NUM_ANO_REFERENCIA")]
    public int? NUM_ANO_REFERENCIA { get; set; }

    /// <summary>
    /// TURNO, DSC_OBSERVACAO and the other non-nullable strings have no initializer, so they hold
    /// null until set.
    /// </summary>
    [JsonPropertyName("TURNO")]
    public string TURNO { get; set; }

    [JsonPropertyName("NU_ORDEM_VISITA")]
    public int? NU_ORDEM_VISITA { get; set; }

    [JsonPropertyName("DSC_OBSERVACAO")]
    public string DSC_OBSERVACAO { get; set; }

    [JsonPropertyName("DAT_VISITA")]
    public DateTime? DAT_VISITA { get; set; }

    [JsonPropertyName("DAT_CHECKIN")]
    public DateTime? DAT_CHECKIN { get; set; }

    [JsonPropertyName("DAT_CHECKOUT")]
    public DateTime? DAT_CHECKOUT { get; set; }

    /// <summary>
    /// Stored as sent and not derived from NUM_MES_REFERENCIA or NUM_ANO_REFERENCIA, unlike the
    /// computed date in VisitaColunaItemDto.
    /// </summary>
    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime? DAT_REFERENCIA { get; set; }

    [JsonPropertyName("NU_LAT_CHECKIN")]
    public decimal? NU_LAT_CHECKIN { get; set; }

    [JsonPropertyName("NU_LNG_CHECKIN")]
    public decimal? NU_LNG_CHECKIN { get; set; }

    [JsonPropertyName("NU_LAT_CHECKOUT")]
    public decimal? NU_LAT_CHECKOUT { get; set; }

    [JsonPropertyName("NU_LNG_CHECKOUT")]
    public decimal? NU_LNG_CHECKOUT { get; set; }

    [JsonPropertyName("COD_ATIVIDADE")]
    public int? COD_ATIVIDADE { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public int? COD_PROPRIEDADE { get; set; }

    [JsonPropertyName("COD_PROJETO")]
    public int? COD_PROJETO { get; set; }

    [JsonPropertyName("COD_TECNICO")]
    public int? COD_TECNICO { get; set; }

    [JsonPropertyName("COD_PRODUTOR")]
    public int? COD_PRODUTOR { get; set; }

    [JsonPropertyName("CO_VISITA_REZOLVE")]
    public string CO_VISITA_REZOLVE { get; set; }

    [JsonPropertyName("CO_STATUS_APROVACAO_REZOLVE")]
    public string CO_STATUS_APROVACAO_REZOLVE { get; set; }

    [JsonPropertyName("COD_SITUACAO_VISITA")]
    public int? COD_SITUACAO_VISITA { get; set; }

    [JsonPropertyName("COD_SITUACAO_REL_VISITA")]
    public int? COD_SITUACAO_REL_VISITA { get; set; }

    [JsonPropertyName("NUM_HORAS_CONSULTORIA")]
    public decimal? NUM_HORAS_CONSULTORIA { get; set; }

    [JsonPropertyName("NUM_KM")]
    public decimal? NUM_KM { get; set; }

    [JsonPropertyName("DSC_TECNICA")]
    public string DSC_TECNICA { get; set; }

    [JsonPropertyName("DSC_GERENCIAL")]
    public string DSC_GERENCIAL { get; set; }

    [JsonPropertyName("FLG_ORIGEM")]
    public short? FLG_ORIGEM { get; set; }

    /// <summary>
    /// The Newtonsoft.Json attribute takes effect only when that library handles the object, and
    /// System.Text.Json ignores it. JsonPropertyName likewise affects only System.Text.Json. Both
    /// give the same wire name here, because the names match the property names.
    /// </summary>
    [JsonPropertyName("FLG_COLETA_DADOS")]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_COLETA_DADOS { get; set; }

    [JsonPropertyName("FLG_RETORNO")]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_RETORNO { get; set; }

    [JsonPropertyName("FLG_PRIMEIRA_VISITA")]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_PRIMEIRA_VISITA { get; set; }

    [JsonPropertyName("FLG_ANALISE_CONSISTENCIA")]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_ANALISE_CONSISTENCIA { get; set; }

    [JsonPropertyName("FLG_ANALISE_VISITAS")]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_ANALISE_VISITAS { get; set; }

    [JsonPropertyName("FLG_IMPORTADO")]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_IMPORTADO { get; set; }

    [JsonPropertyName("FLG_RESGATE")]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_RESGATE { get; set; }
}
