/*
 * Holds an update request for a crop on a plot, adding harvested green and dry matter to the
 * creation fields. Every property is nullable, so a body may send only some of the keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.TalhaoCultura;

public class UpdateTalhaoCulturaDto : Requests.RequestBase
{
    #region Propriedades

    [JsonPropertyName("NU_MATERIA_VERDE_COLHIDA")]
    public decimal? NuMateriaVerdeColhida { get; set; }

    [JsonPropertyName("NU_MATERIA_SECA")]
    public decimal? NuMateriaSeca { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid? CodTalhao { get; set; }

    [JsonPropertyName("COD_CULTURA")]
    public Guid? CodCultura { get; set; }

    /// <summary>
    /// The key COD_ANO_SAFRA binds to CodSafra.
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
    /// Typed as int here, so a JSON number binds but true or false fails. The PUT variant reads the
    /// same key as a bool through ConverterBoolUtilities.
    /// </summary>
    [JsonPropertyName("FLG_PRODUCAO_VOLUMOSO")]
    public int? FlgProducaoVolumoso { get; set; }

    /// <summary>
    /// Also int, so it follows the same binding rule as FLG_PRODUCAO_VOLUMOSO.
    /// </summary>
    [JsonPropertyName("FLG_CULTURA_SECUNDARIA")]
    public int? FlgCulturaSecundaria { get; set; }

    #endregion
}
