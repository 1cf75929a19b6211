/*
 * Shapes a returned crop-on-plot entry that joins plot and crop names and areas with harvested
 * quantities. It derives from BaseDto and spells out the attribute names in full because the file
 * has no using directive.
 */
namespace SolvoRa.Application.Dtos.TalhaoCultura;

public class TalhaoCulturaLancamentoReturnDto : BaseDto
{
    #region Propriedades

    [System.Text.Json.Serialization.JsonPropertyName("COD_TALHAO")]
    public Guid? CodTalhao { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("COD_CULTURA")]
    public Guid? CodCultura { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NM_CULTURA")]
    public string? NmCultura { get; set; }

    /// <summary>
    /// Not nullable, so when DAT_ATIVACAO is missing from input the property keeps
    /// default(DateTime), which is 0001-01-01.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("DAT_ATIVACAO")]
    public DateTime DatAtivacao { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("DAT_INATIVACAO")]
    public DateTime? DatInativacao { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NM_TALHAO")]
    public string? NmTalhao { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NU_AREA_TALHAO")]
    public decimal? NuAreaTalhao { get; set; }

    /// <summary>
    /// _NM_CULTURA is a separate key from NM_CULTURA, and the two bind independently.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_NM_CULTURA")]
    public string? _NmCultura { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("OBSERVACAO")]
    public string? Observacao { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NU_MATERIA_VERDE_COLHIDA")]
    public decimal? NuMateriaVerdeColhida { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NU_MATERIA_SECA")]
    public decimal? NuMateriaSeca { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NU_AREA_PLANTADA")]
    public decimal? NuAreaPlantada { get; set; }

    /// <summary>
    /// Unlike the request DTOs, this flag has no converter, so only JSON true, false or null bind
    /// to it.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("FLG_PRODUCAO_VOLUMOSO")]
    public bool? FlgProducaoVolumoso { get; set; }

    #endregion
}
