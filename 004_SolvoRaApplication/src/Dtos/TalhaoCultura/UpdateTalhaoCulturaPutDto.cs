/*
 * Mirrors UpdateTalhaoCulturaDto key for key, with the same nullable members. Both flag fields are
 * declared bool here and read through ConverterBoolUtilities, so the two update shapes accept
 * different JSON for those keys.
 */
using System.Text.Json.Serialization;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.TalhaoCultura;

public class UpdateTalhaoCulturaPutDto : Requests.RequestBase
{
    #region Propriedades

    /// <summary>
    /// The harvested quantities are optional decimals, and an omitted key leaves them null.
    /// </summary>
    [JsonPropertyName("NU_MATERIA_VERDE_COLHIDA")]
    public decimal? NuMateriaVerdeColhida { get; set; }

    [JsonPropertyName("NU_MATERIA_SECA")]
    public decimal? NuMateriaSeca { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid? CodTalhao { get; set; }

    [JsonPropertyName("COD_CULTURA")]
    public Guid? CodCultura { get; set; }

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
    /// Both flags use the custom converter; without it, System.Text.Json would accept only JSON
    /// true, false or null.
    /// </summary>
    [JsonPropertyName("FLG_PRODUCAO_VOLUMOSO")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    public bool? FlgProducaoVolumoso { get; set; }

    /// <summary>
    /// Omitting FLG_CULTURA_SECUNDARIA leaves null, which is distinct from an explicit false.
    /// </summary>
    [JsonPropertyName("FLG_CULTURA_SECUNDARIA")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    public bool? FlgCulturaSecundaria { get; set; }

    #endregion
}
