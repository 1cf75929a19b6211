/*
 * Carries one record's data for JSON exchange. Each property is bound to a fixed key through
 * JsonPropertyName, so renaming a C# property does not change the JSON. It inherits BaseReturnDto.
 * Besides the record's own fields, it holds four groups of date, value and Gmd fields and a nested
 * PisciLoteDto.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.PisciLote;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Configurations.PisciBiometria
{
    public class PisciBiometriaDto : BaseReturnDto
    {
        /// <summary>
        /// Being nullable, this is null when COD_BIOMETRIA is missing or null, not zero.
        /// </summary>
        [JsonPropertyName("COD_BIOMETRIA")]
        public int? CodPisciBiometria { get; set; }

        [JsonPropertyName("DAT_BIOMETRIA")]
        public DateTime? DatBiometria { get; set; }

        /// <summary>
        /// Unlike the other scalar fields, this Guid is not nullable, so it cannot hold null and
        /// keeps its default when COD_LOTE is absent.
        /// </summary>
        [JsonPropertyName("COD_LOTE")]
        public Guid CodPisciLote { get; set; }

        [JsonPropertyName("NU_PESO")]
        public decimal? NuPeso { get; set; }

        [JsonPropertyName("NU_ANIMAIS_MORTO")]
        public int? NuAnimaisMorto { get; set; }

        [JsonPropertyName("GMD")]
        public decimal? Gmd { get; set; }

        [JsonPropertyName("FLG_KILO_P_GRAMA")]
        public bool? FlgKiloPGrama { get; set; }

        /// <summary>
        /// This key is camel-case, unlike the upper-case keys around it, and must be matched as
        /// written.
        /// </summary>
        [JsonPropertyName("isVirtual")]
        public bool? IsVirtual { get; set; }

        /// <summary>
        /// Each of the four groups pairs a date with a value and a Gmd under the same suffix.
        /// </summary>
        [JsonPropertyName("DAT_ULT_BIOMETRIA")]
        public DateTime? DAT_ULT_BIOMETRIA { get; set; }

        [JsonPropertyName("VLR_ULT_BIOMETRIA")]
        public decimal? VLR_ULT_BIOMETRIA { get; set; }

        [JsonPropertyName("GMD_ULT_BIOMETRIA")]
        public decimal? GMD_ULT_BIOMETRIA { get; set; }

        [JsonPropertyName("DAT_PENULT_BIOMETRIA")]
        public DateTime? DAT_PENULT_BIOMETRIA { get; set; }

        [JsonPropertyName("VLR_PENULT_BIOMETRIA")]
        public decimal? VLR_PENULT_BIOMETRIA { get; set; }

        [JsonPropertyName("GMD_PENULT_BIOMETRIA")]
        public decimal? GMD_PENULT_BIOMETRIA { get; set; }

        [JsonPropertyName("DAT_ANT_PENULT_BIOMETRIA")]
        public DateTime? DAT_ANT_PENULT_BIOMETRIA { get; set; }

        [JsonPropertyName("VLR_ANT_PENULT_BIOMETRIA")]
        public decimal? VLR_ANT_PENULT_BIOMETRIA { get; set; }

        [JsonPropertyName("GMD_ANT_PENULT_BIOMETRIA")]
        public decimal? GMD_ANT_PENULT_BIOMETRIA { get; set; }

        [JsonPropertyName("DAT_ANTES_ANT_PENULT_BIOMETRIA")]
        public DateTime? DAT_ANTES_ANT_PENULT_BIOMETRIA { get; set; }

        [JsonPropertyName("VLR_ANTES_ANT_PENULT_BIOMETRIA")]
        public decimal? VLR_ANTES_ANT_PENULT_BIOMETRIA { get; set; }

        [JsonPropertyName("GMD_ANTES_ANT_PENULT_BIOMETRIA")]
        public decimal? GMD_ANTES_ANT_PENULT_BIOMETRIA { get; set; }

        /// <summary>
        /// This has no initializer, so it stays null unless it is set in code or PISCI_LOTE is
        /// present in the JSON.
        /// </summary>
        [JsonPropertyName("PISCI_LOTE")]
        public PisciLoteDto CodLoteNavigation { get; set; }


    }
}
