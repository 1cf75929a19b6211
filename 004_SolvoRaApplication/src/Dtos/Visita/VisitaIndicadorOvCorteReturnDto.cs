/*
 * Indicator record for one visit, built on the request base. It carries audit users and dates for
 * inclusion, change, deletion and sync, followed by head counts by sex, age band and role. The
 * counts are non-nullable ints, so a JSON member that is absent binds as zero rather than null.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita
{
    public class VisitaIndicadorOvCorteReturnDto : RequestBase
    {
        /// <summary>
        /// Each audit action pairs its own nullable user Guid with a nullable date, so a stage that
        /// is not set serializes as null.
        /// </summary>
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

        [JsonPropertyName("NU_FEM_0_A_3")]
        public int NuFem0A3 { get; set; }

        [JsonPropertyName("NU_FEM_3_A_6")]
        public int NuFem3A6 { get; set; }

        /// <summary>
        /// This key is spelled FEMEAS, unlike the FEM prefix on the younger female bands, and it
        /// must be sent exactly that way.
        /// </summary>
        [JsonPropertyName("NU_FEMEAS_6_ACIMA")]
        public int NuFemeas6Acima { get; set; }

        [JsonPropertyName("NU_FEM_DOADORAS")]
        public int NuFemDoadoras { get; set; }

        /// <summary>
        /// Singular MACHO appears here and on the next key, but MACHOS is used for the 6-and-above
        /// band; the ov-leite DTO uses MACHOS for all three bands.
        /// </summary>
        [JsonPropertyName("NU_MACHO_0_A_3")]
        public int NuMacho0A3 { get; set; }

        [JsonPropertyName("NU_MACHO_3_A_6")]
        public int NuMacho3A6 { get; set; }

        [JsonPropertyName("NU_MACHOS_6_ACIMA")]
        public int NuMachos6Acima { get; set; }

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
        /// RowId is a Guid kept separate from the int indicator code, so each record carries two
        /// identifiers.
        /// </summary>
        [JsonPropertyName("RowId")]
        public Guid RowId { get; set; }
    }
}
