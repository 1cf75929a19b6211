/*
 * Returns the animal counts recorded for one visit, by sex and age band, with breeding and matrix
 * totals. It also carries audit users and dates for inclusion, change and deletion, plus a
 * synchronization date. It derives from RequestBase rather than from BaseReturnDto.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class VisitaIndicadorCorteReturnDto : RequestBase
{
    [JsonPropertyName("COD_USUARIO_ALTERACAO")]
    public Guid? CodUsuarioAlteracao { get; set; }

    [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
    public Guid? CodUsuarioExclusao { get; set; }

    [JsonPropertyName("COD_USUARIO_INCLUSAO")]
    public Guid? CodUsuarioInclusao { get; set; }

    [JsonPropertyName("COD_VISITA")]
    public Guid CodVisita { get; set; }

    [JsonPropertyName("COD_VISITA_INDICADOR_OV_CORTE")]
    public int CodVisitaIndicadorOvCorte { get; set; }

    [JsonPropertyName("DAT_ALTERACAO")]
    public DateTime? DatAlteracao { get; set; }

    [JsonPropertyName("DAT_EXCLUSAO")]
    public DateTime? DatExclusao { get; set; }

    [JsonPropertyName("DAT_INCLUSAO")]
    public DateTime? DatInclusao { get; set; }

    [JsonPropertyName("DAT_SINCRONIZACAO")]
    public DateTime? DatSincronizacao { get; set; }

    /// <summary>
    /// Counts are non-nullable ints, so a field missing from the JSON arrives as 0 and cannot be
    /// told apart from a real zero.
    /// </summary>
    [JsonPropertyName("NU_FEM_0_A_3")]
    public int NuFem0A3 { get; set; }

    [JsonPropertyName("NU_FEM_3_A_6")]
    public int NuFem3A6 { get; set; }

    [JsonPropertyName("NU_FEMEAS_6_ACIMA")]
    public int NuFemeas6Acima { get; set; }

    [JsonPropertyName("NU_FEM_DOADORAS")]
    public int NuFemDoadoras { get; set; }

    [JsonPropertyName("NU_MACHO_0_A_3")]
    public int NuMacho0A3 { get; set; }

    [JsonPropertyName("NU_MACHO_3_A_6")]
    public int NuMacho3A6 { get; set; }

    /// <summary>
    /// The property name is singular but the wire name is plural; renaming the property leaves
    /// NU_MACHOS_6_ACIMA unchanged.
    /// </summary>
    [JsonPropertyName("NU_MACHOS_6_ACIMA")]
    public int NuMacho6Acima { get; set; }

    [JsonPropertyName("NU_MATRIZES_ADULTAS")]
    public int NuMatrizesAdultas { get; set; }

    [JsonPropertyName("NU_MATRIZES_LACTACAO")]
    public int NuMatrizesLactacao { get; set; }

    [JsonPropertyName("NU_MATRIZES_SECAS")]
    public int NuMatrizesSecas { get; set; }

    [JsonPropertyName("NU_REPRODUTORES")]
    public int NuReprodutores { get; set; }

    [JsonPropertyName("NU_RUFIOES")]
    public int NuRufioes { get; set; }
}
