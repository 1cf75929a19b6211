/*
 * Binds an update payload for a visit's indicator row, keyed by the int
 * COD_VISITA_INDICADOR_OV_CORTE and linked to a visit through COD_VISITA. It holds audit codes and
 * dates plus a set of int counts. Non-nullable members fall back to type defaults when their keys
 * are missing, so absent data cannot be told apart from real values.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.Visita
{
    public class UpdateVisitaIndicadoresOvCorteRequest : RequestBase
    {
        [JsonPropertyName("COD_USUARIO_ALTERACAO")]
        public Guid? CodUsuarioAlteracao { get; set; }

        [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
        public Guid? CodUsuarioExclusao { get; set; }

        /// <summary>
        /// Unlike the nullable alteration and exclusion codes, this is a non-nullable Guid, so an
        /// absent COD_USUARIO_INCLUSAO becomes Guid.Empty.
        /// </summary>
        [JsonPropertyName("COD_USUARIO_INCLUSAO")]
        public Guid CodUsuarioInclusao { get; set; }

        [JsonPropertyName("COD_VISITA")]
        public Guid CodVisita { get; set; }

        [JsonPropertyName("COD_VISITA_INDICADOR_OV_CORTE")]
        public int CodVisitaIndicadorOvCorte { get; set; }

        [JsonPropertyName("DAT_ALTERACAO")]
        public DateTime? DatAlteracao { get; set; }

        [JsonPropertyName("DAT_EXCLUSAO")]
        public DateTime? DatExclusao { get; set; }

        [JsonPropertyName("DAT_INCLUSAO")]
        public DateTime DatInclusao { get; set; }

        /// <summary>
        /// Non-nullable, so a payload without DAT_SINCRONIZACAO yields DateTime.MinValue, as
        /// DAT_INCLUSAO does.
        /// </summary>
        [JsonPropertyName("DAT_SINCRONIZACAO")]
        public DateTime DatSincronizacao { get; set; }

        /// <summary>
        /// Each count is a non-nullable int. A missing key reads as 0, the same as an explicit zero
        /// count.
        /// </summary>
        [JsonPropertyName("NU_FEMEAS_6_ACIMA")]
        public int NuFemea6Acima { get; set; }

        [JsonPropertyName("NU_FEM_0_A_3")]
        public int NuFem0A3 { get; set; }

        [JsonPropertyName("NU_FEM_3_A_6")]
        public int NuFem3A6 { get; set; }

        [JsonPropertyName("NU_FEM_DOADORAS")]
        public int NuFemDoadoras { get; set; }

        [JsonPropertyName("NU_MACHOS_6_ACIMA")]
        public int NuMacho6Acima { get; set; }

        [JsonPropertyName("NU_MACHO_0_A_3")]
        public int NuMacho0A3 { get; set; }

        [JsonPropertyName("NU_MACHO_3_A_6")]
        public int NuMacho3A6 { get; set; }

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

        /// <summary>
        /// The only mixed-case key in this model. RowId is a Guid that defaults to Guid.Empty when
        /// absent.
        /// </summary>
        [JsonPropertyName("RowId")]
        public Guid RowId { get; set; }
    }

}
