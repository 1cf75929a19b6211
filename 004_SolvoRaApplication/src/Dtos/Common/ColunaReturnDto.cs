/*
 * Result form of a Coluna under upper-case JSON keys. Its type and SubGrupo appear both as
 * nullable Guid codes and as nested objects, next to formula text, a value range and the editing
 * and required flags. Unlike most result DTOs here, it derives from no base type.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common
{
    public class ColunaReturnDto
    {
        [JsonPropertyName("COD_COLUNA")]
        public int CodColuna { get; set; }

        [JsonPropertyName("NOM_COLUNA")]
        public string NomColuna { get; set; }

        [JsonPropertyName("CO_COLUNA")]
        public string CoColuna { get; set; }

        [JsonPropertyName("COD_TIPO_COLUNA")]
        public Guid? CodTipoColuna { get; set; }

        [JsonPropertyName("TIPO_COLUNA")]
        public TipoColunaReturnDto TipoColuna { get; set; }

        [JsonPropertyName("NUM_ORDEM")]
        public int? NumOrdem { get; set; }

        [JsonPropertyName("DSC_FORMULA")]
        public string? DscFormula { get; set; }

        [JsonPropertyName("COD_SUBGRUPO")]
        public Guid? CodSubGrupo { get; set; }

        [JsonPropertyName("SUBGRUPO")]
        public SubGrupoReturnDto SubGrupo { get; set; }

        /// <summary>
        /// This flag is non-nullable, unlike FLG_COLUNA_CALCULADA in ColunaDto. A missing key
        /// leaves it false, and a JSON null fails to deserialize.
        /// </summary>
        [JsonPropertyName("FLG_COLUNA_CALCULADA")]
        public bool FlgColunaCalculada { get; set; }

        [JsonPropertyName("DSC_CAMPO_REZOLVE")]
        public string? DscCampoRezolve { get; set; }

        [JsonPropertyName("VLR_MINIMO")]
        public decimal? VlrMinimo { get; set; }

        [JsonPropertyName("VLR_MAXIMO")]
        public decimal? VlrMaximo { get; set; }
        [JsonPropertyName("ALLOW_EDITING")]
        public bool AllowEditing { get; set; }
        [JsonPropertyName("REQUIRED")]
        public bool Required { get; set; }
        /// <summary>
        /// Value has no JSON name and an internal setter. System.Text.Json by default writes it out
        /// under the key Value but does not set it when reading, so only code in this assembly
        /// fills it.
        /// </summary>
        public string? Value { get; internal set; }
    }
}
