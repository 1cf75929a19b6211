/*
 * Returns herd counts for one visit as nullable ints, so an absent count stays null instead of 0.
 * It joins the category totals of VisitaIndicadoresCorteDto with the age-band counts of
 * VisitaIndicadorCorteReturnDto under the same JSON names. It derives from BaseDto.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class VisitaIndicadoresReturnDto : BaseDto
{
    [JsonPropertyName("COD_VISITA_INDICADOR_CORTE")]
    public int? COD_VISITA_INDICADOR_CORTE { get; set; }

    [JsonPropertyName("COD_VISITA")]
    public Guid COD_VISITA { get; set; }

    [JsonPropertyName("NU_REPRODUTORES")]
    public int? NU_REPRODUTORES { get; set; }

    [JsonPropertyName("NU_RUFIOES")]
    public int? NU_RUFIOES { get; set; }

    [JsonPropertyName("NU_MATRIZES")]
    public int? NU_MATRIZES { get; set; }

    [JsonPropertyName("NU_FEMEAS_ALEITAMENTO")]
    public int? NU_FEMEAS_ALEITAMENTO { get; set; }

    [JsonPropertyName("NU_FEMEAS_RECRIA")]
    public int? NU_FEMEAS_RECRIA { get; set; }

    [JsonPropertyName("NU_FEMEAS_TERMINACAO")]
    public int? NU_FEMEAS_TERMINACAO { get; set; }

    [JsonPropertyName("NU_MACHOS_ALEITAMENTO")]
    public int? NU_MACHOS_ALEITAMENTO { get; set; }

    [JsonPropertyName("NU_MACHOS_RECRIA")]
    public int? NU_MACHOS_RECRIA { get; set; }

    [JsonPropertyName("NU_MACHOS_TERMINACAO")]
    public int? NU_MACHOS_TERMINACAO { get; set; }

    [JsonPropertyName("NU_DOADORAS")]
    public int? NU_DOADORAS { get; set; }

    /// <summary>
    /// The age-band fields use the JSON names of VisitaIndicadorCorteReturnDto, including the
    /// plural NU_MACHOS_6_ACIMA, so values written by that type land on these properties by name.
    /// </summary>
    [JsonPropertyName("NU_FEM_3_A_6")]
    public int? NU_FEM_3_A_6 { get; set; }

    [JsonPropertyName("NU_MACHO_0_A_3")]
    public int? NU_MACHO_0_A_3 { get; set; }

    [JsonPropertyName("NU_MACHO_3_A_6")]
    public int? NU_MACHO_3_A_6 { get; set; }

    [JsonPropertyName("NU_FEM_0_A_3")]
    public int? NU_FEM_0_A_3 { get; set; }

    [JsonPropertyName("NU_MACHOS_6_ACIMA")]
    public int? NU_MACHOS_6_ACIMA { get; set; }

    [JsonPropertyName("NU_FEMEAS_6_ACIMA")]
    public int? NU_FEMEAS_6_ACIMA { get; set; }
}
