/*
 * Output shape for an irrigation entry under upper-case JSON keys. It adds optional nested talhao
 * and irrigation-type objects and a plain NM_TIPO_IRRIGACAO string.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Domain.Utilities;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutIrrigacaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_IRRIGACAO")]
    public int? CodFrutIrrigacao { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid CodTalhao { get; set; }

    [JsonPropertyName("COD_TIPO_IRRIGACAO")]
    public Guid CodTipoIrrigacao { get; set; }

    [JsonPropertyName("DAT_INICIO")]
    public DateTime? DatInicio { get; set; }

    [JsonPropertyName("DAT_TERMINO")]
    public DateTime? DatTermino { get; set; }

    /// <summary>
    /// Uses the System.Text.Json converter ConverterBoolUtilities, not the Newtonsoft
    /// BoolConverterUtilities on the input DTO, so changes to flag parsing must touch both.
    /// </summary>
    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("FLG_FERTIRRIGACAO")]
    public bool FlgFertirrigacao { get; set; }

    [JsonPropertyName("QTD_TURNOS")]
    public int? QtdTurnos { get; set; }

    [JsonPropertyName("QTD_TURNO_REGA")]
    public int? QtdTurnoRega { get; set; }

    [JsonPropertyName("NU_VOLUME")]
    public decimal? NuVolume { get; set; }

    [JsonPropertyName("NU_VOLUME_TURNO")]
    public decimal? NuVolumeTurno { get; set; }

    [JsonPropertyName("TALHAO")]
    public TalhaoReturnDto? Talhao { get; set; }

    [JsonPropertyName("TIPO_IRRIGACAO")]
    public TipoIrrigacaoReturnDto? TipoIrrigacao { get; set; }

    /// <summary>
    /// Set independently of the nested TIPO_IRRIGACAO object; nothing in this class keeps the two
    /// in sync.
    /// </summary>
    [JsonPropertyName("NM_TIPO_IRRIGACAO")]
    public string? NmTipoIrrigacao { get; set; }
}
