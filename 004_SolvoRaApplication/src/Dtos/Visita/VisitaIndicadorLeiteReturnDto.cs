/*
 * Indicator snapshot for one visit: a production figure plus head counts split by sex, age band
 * and role, each under a fixed upper-case JSON name. Every figure is nullable, so null marks a
 * value that was not supplied, which is distinct from zero.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita
{
    public class VisitaIndicadorLeiteReturnDto : BaseDto
    {
        [JsonPropertyName("NU_PRODUCAO_LEITE")]
        public decimal? NuProducaoLeite { get; set; }

        /// <summary>
        /// The visit link is required, while the indicator's own int code may be absent.
        /// </summary>
        [JsonPropertyName("COD_VISITA")]
        public Guid CodVisita { get; set; }

        [JsonPropertyName("COD_VISITA_INDICADOR_LEITE")]
        public int? CodVisitaIndicadorLeite { get; set; }

        /// <summary>
        /// The 0-to-12 band appears twice for each sex, once under the ALEITAMENTO suffix and once
        /// under the DESALEITADAS or DESALEITADOS suffix.
        /// </summary>
        [JsonPropertyName("NU_FEM_0_A_12_ALEITAMENTO")]
        public int? NuFem0A12Aleitamento { get; set; }

        [JsonPropertyName("NU_FEM_0_A_12_DESALEITADAS")]
        public int? NuFem0A12Desaleitadas { get; set; }

        [JsonPropertyName("NU_FEM_12_A_24")]
        public int? NuFem12A24 { get; set; }

        [JsonPropertyName("NU_FEM_24_A_36")]
        public int? NuFem24A36 { get; set; }

        [JsonPropertyName("NU_FEM_DOADORA")]
        public int? NuFemDoadora { get; set; }

        [JsonPropertyName("NU_FEM_MAIOR_36")]
        public int? NuFemMaior36 { get; set; }

        [JsonPropertyName("NU_FEM_RECEPTORA")]
        public int? NuFemReceptora { get; set; }

        [JsonPropertyName("NU_MACHOS_0_A_12_ALEITAMENTO")]
        public int? NuMachos0A12Aleitamento { get; set; }

        /// <summary>
        /// The male key ends in DESALEITADOS while the female key ends in DESALEITADAS; JSON member
        /// names must match these spellings exactly.
        /// </summary>
        [JsonPropertyName("NU_MACHOS_0_A_12_DESALEITADOS")]
        public int? NuMachos0A12Desaleitados { get; set; }

        [JsonPropertyName("NU_MACHOS_MAIOR_12")]
        public int? NuMachosMaior12 { get; set; }

        [JsonPropertyName("NU_REPRODUTORES")]
        public int? NuReprodutores { get; set; }

        [JsonPropertyName("NU_RUFIOES")]
        public int? NuRufioes { get; set; }

        [JsonPropertyName("NU_VACAS_LACTACAO")]
        public int? NuVacasLactacao { get; set; }

        [JsonPropertyName("NU_VACAS_SECAS")]
        public int? NuVacasSecas { get; set; }
    }
}
