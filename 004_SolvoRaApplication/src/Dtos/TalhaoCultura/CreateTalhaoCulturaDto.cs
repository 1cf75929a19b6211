/*
 * Carries the fields a client sends to create a crop record on a plot. Every member is nullable,
 * so any key may be left out of the JSON body, and JsonPropertyName sets the upper-case key for
 * each one.
 */
using System.Text.Json.Serialization;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.TalhaoCultura;

public class CreateTalhaoCulturaDto : Requests.RequestBase
{
    #region Propriedades

    [JsonPropertyName("COD_TALHAO")]
    public Guid? CodTalhao { get; set; }

    [JsonPropertyName("COD_CULTURA")]
    public Guid? CodCultura { get; set; }

    /// <summary>
    /// The JSON key COD_ANO_SAFRA fills CodSafra, so the key and the property name differ.
    /// </summary>
    [JsonPropertyName("COD_ANO_SAFRA")]
    public Guid? CodSafra { get; set; }

    [JsonPropertyName("DAT_COLHEITA")]
    public DateTime? DatColheita { get; set; }

    [JsonPropertyName("NM_SAFRA_CULTURA")]
    public string? NmSafraCultura { get; set; }

    [JsonPropertyName("ORDEM_CULTURA")]
    public int? OrdemCultura { get; set; }

    [JsonPropertyName("OBSERVACAO")]
    public string? Observacao { get; set; }

    [JsonPropertyName("STATUS_CULTURA")]
    public int? StatusCultura { get; set; }

    [JsonPropertyName("TIPO_CULTURA")]
    public int? TipoCultura { get; set; }

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DatAtivacao { get; set; }

    [JsonPropertyName("DAT_INATIVACAO")]
    public DateTime? DatInativacao { get; set; }

    [JsonPropertyName("NU_AREA_PLANTADA")]
    public decimal? NuAreaPlantada { get; set; }

    /// <summary>
    /// Read and written through ConverterBoolUtilities instead of the default System.Text.Json
    /// boolean handling.
    /// </summary>
    [JsonPropertyName("FLG_PRODUCAO_VOLUMOSO")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    public bool? FlgProducaoVolumoso { get; set; }

    #endregion
}
