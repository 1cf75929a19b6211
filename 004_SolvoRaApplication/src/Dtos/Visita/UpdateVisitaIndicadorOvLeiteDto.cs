/*
 * Has the same shape as UpdateVisitaIndicadorLeiteDto, applied to a VISITA_INDICADOR_OV_LEITE row:
 * nullable audit fields, a Guid COD_VISITA, an int row key, and non-nullable counts that fall back
 * to 0 when their key is missing.
 */
using SolvoRa.Application.Requests;
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class UpdateVisitaIndicadorOvLeiteDto : RequestBase
{
    [JsonPropertyName("COD_USUARIO_ALTERACAO")]
    public Guid? CodUsuarioAlteracao { get; set; }

    [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
    public Guid? CodUsuarioExclusao { get; set; }

    [JsonPropertyName("COD_USUARIO_INCLUSAO")]
    public Guid? CodUsuarioInclusao { get; set; }

    [JsonPropertyName("COD_VISITA")]
    public Guid CodVisita { get; set; }

    /// <summary>
    /// This int row key becomes 0 when COD_VISITA_INDICADOR_OV_LEITE is absent from the payload.
    /// </summary>
    [JsonPropertyName("COD_VISITA_INDICADOR_OV_LEITE")]
    public int CodVisitaIndicadorOvLeite { get; set; }

    [JsonPropertyName("DAT_ALTERACAO")]
    public DateTime? DatAlteracao { get; set; }

    [JsonPropertyName("DAT_EXCLUSAO")]
    public DateTime? DatExclusao { get; set; }

    [JsonPropertyName("DAT_INCLUSAO")]
    public DateTime? DatInclusao { get; set; }

    [JsonPropertyName("DAT_SINCRONIZACAO")]
    public DateTime? DatSincronizacao { get; set; }

    /// <summary>
    /// Counts are split by the bands named in each key. Their sum is not checked here against
    /// NU_MATRIZES_* or any other total.
    /// </summary>
    [JsonPropertyName("NU_FEM_0_A_3")]
    public int NuFem0A3 { get; set; }

    [JsonPropertyName("NU_FEM_3_A_6")]
    public int NuFem3A6 { get; set; }

    [JsonPropertyName("NU_FEM_6_ACIMA")]
    public int NuFem6Acima { get; set; }

    [JsonPropertyName("NU_MACHOS_0_A_3")]
    public int NuMachos0A3 { get; set; }

    [JsonPropertyName("NU_MACHOS_3_A_6")]
    public int NuMachos3A6 { get; set; }

    [JsonPropertyName("NU_MACHOS_6_ACIMA")]
    public int NuMachos6Acima { get; set; }

    [JsonPropertyName("NU_MATRIZES_ADULTAS")]
    public int NuMatrizesAdultas { get; set; }

    [JsonPropertyName("NU_MATRIZES_LACTACAO")]
    public int NuMatrizesLactacao { get; set; }

    [JsonPropertyName("NU_MATRIZES_SECAS")]
    public int NuMatrizesSecas { get; set; }

    [JsonPropertyName("NU_PRODUCAO_LEITE")]
    public decimal NuProducaoLeite { get; set; }

    [JsonPropertyName("NU_REPRODUTORES")]
    public int NuReprodutores { get; set; }

    /// <summary>
    /// This type has no RowId property, unlike UpdateVisitaIndicadorLeiteDto, so a RowId key in the
    /// JSON is skipped under System.Text.Json's default handling of unknown members.
    /// </summary>
    [JsonPropertyName("NU_RUFIOES")]
    public int NuRufioes { get; set; }
}
