/*
 * Indicator record for one visit, built on the request base. It carries audit users and dates for
 * inclusion, change, deletion and sync, head counts by sex, age band and role, and a decimal
 * production figure. The non-nullable counts bind as zero when their JSON member is absent.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita
{
    public class VisitaIndicadorOvLeiteReturnDto : RequestBase
    {
        /// <summary>
        /// Each audit action pairs a nullable user Guid with a nullable date; DatSincronizacao has
        /// no matching user field.
        /// </summary>
        [JsonPropertyName("COD_USUARIO_ALTERACAO")]
        public Guid? CodUsuarioAlteracao { get; set; }

        [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
        public Guid? CodUsuarioExclusao { get; set; }

        [JsonPropertyName("COD_USUARIO_INCLUSAO")]
        public Guid? CodUsuarioInclusao { get; set; }

        [JsonPropertyName("COD_VISITA")]
        public Guid CodVisita { get; set; }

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

        [JsonPropertyName("NU_FEM_0_A_3")]
        public int NuFem0A3 { get; set; }

        [JsonPropertyName("NU_FEM_3_A_6")]
        public int NuFem3A6 { get; set; }

        /// <summary>
        /// The key here is NU_FEM_6_ACIMA, while the ov-corte DTO uses NU_FEMEAS_6_ACIMA, so the
        /// two payloads are not interchangeable.
        /// </summary>
        [JsonPropertyName("NU_FEM_6_ACIMA")]
        public int NuFem6Acima { get; set; }

        /// <summary>
        /// Male keys use MACHOS for all three bands, unlike the ov-corte DTO, which uses singular
        /// MACHO for the younger bands.
        /// </summary>
        [JsonPropertyName("NU_MACHOS_0_A_3")]
        public int NuMachos0A3 { get; set; }

        [JsonPropertyName("NU_MACHOS_3_A_6")]
        public int NuMachos3A6 { get; set; }

        [JsonPropertyName("NU_MACHOS_6_ACIMA")]
        public int NuMachos6Acima { get; set; }

        /// <summary>
        /// This record has no NU_FEM_DOADORAS counterpart, unlike the ov-corte record.
        /// </summary>
        [JsonPropertyName("NU_MATRIZES_ADULTAS")]
        public int NuMatrizesAdultas { get; set; }

        [JsonPropertyName("NU_MATRIZES_LACTACAO")]
        public int NuMatrizesLactacao { get; set; }

        [JsonPropertyName("NU_MATRIZES_SECAS")]
        public int NuMatrizesSecas { get; set; }

        /// <summary>
        /// Decimal, as the entity and the update DTO, so a fractional value such as 12.5 is kept.
        /// </summary>
        [JsonPropertyName("NU_PRODUCAO_LEITE")]
        public decimal NuProducaoLeite { get; set; }

        [JsonPropertyName("NU_REPRODUTORES")]
        public int NuReprodutores { get; set; }

        [JsonPropertyName("NU_RUFIOES")]
        public int NuRufioes { get; set; }

        /// <summary>
        /// RowId is a Guid kept apart from the int indicator code.
        /// </summary>
        [JsonPropertyName("RowId")]
        public Guid RowId { get; set; }
    }
}
