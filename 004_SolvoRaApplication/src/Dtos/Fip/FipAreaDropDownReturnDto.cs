/*
 * Shapes one area record for a drop-down response, serialized with System.Text.Json under
 * upper-case keys set by JsonPropertyName. The area's own code is an int, while its
 * classification, property and user references are Guids. It combines the area's size, file names
 * and audit stamps with two strategy lists and a classification name. The area-type name is
 * derived from the enum rather than stored.
 */
using System.Text.Json.Serialization;
using SolvoRa.Domain.Enumerators;

namespace SolvoRa.Application.Dtos.Fip
{
    public class FipAreaDropDownReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_AREA")]
        public int CodArea { get; set; }

        [JsonPropertyName("COD_CLASSIFICACAO")]
        public Guid CodFipClassificacao { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid CodPropriedade { get; set; }

        [JsonPropertyName("COD_TIPO_AREA")]
        public FipTipoAreaEnum CodTipoArea { get; set; }

        [JsonPropertyName("COD_USUARIO_ALTERACAO")]
        public Guid? CodUsuarioAlteracao { get; set; }

        [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
        public Guid? CodUsuarioExclusao { get; set; }

        [JsonPropertyName("COD_USUARIO_INCLUSAO")]
        public Guid? CodUsuarioInclusao { get; set; }

        [JsonPropertyName("DAT_ALTERACAO")]
        public DateTimeOffset? DatAlteracao { get; set; }

        [JsonPropertyName("DAT_EXCLUSAO")]
        public DateTimeOffset? DatExclusao { get; set; }

        [JsonPropertyName("DAT_INCLUSAO")]
        public DateTimeOffset DatInclusao { get; set; }

        [JsonPropertyName("DAT_SINCRONIZACAO")]
        public DateTimeOffset? DatSincronizacao { get; set; }

        /// <summary>
        /// Initialized to null!, so it holds null until a caller assigns a list; code that reads it
        /// before then gets null, not an empty list.
        /// </summary>
        [JsonPropertyName("ESTRATEGIA_RECOMPOSICAO")]
        public List<FipEstrategiaDto> EstrategiaRecomposicao { get; set; } = null!;

        [JsonPropertyName("FLG_DOWNLOAD")]
        public bool FlgDownload { get; set; }

        [JsonPropertyName("FLG_UPLOAD")]
        public bool FlgUpload { get; set; }

        [JsonPropertyName("NM_ARQUIVO_NORMALIZADO")]
        public string? NmArquivoNormalizado { get; set; }

        [JsonPropertyName("NM_ARQUIVO_ORIGINAL")]
        public string? NmArquivoOriginal { get; set; }

        [JsonPropertyName("NM_AREA")]
        public string NmArea { get; set; } = string.Empty;

        /// <summary>
        /// The C# name says description, but clients see the JSON key NM_CLASSIFICACAO.
        /// </summary>
        [JsonPropertyName("NM_CLASSIFICACAO")]
        public string DscClassificacao { get; set; } = string.Empty;

        /// <summary>
        /// Get-only and recomputed from CodTipoArea through GetDisplayName on every read, so a new
        /// CodTipoArea changes this value too; it is written out but has no setter to fill on
        /// input.
        /// </summary>
        [JsonPropertyName("NM_TIPO_AREA")]
        public string NmTipoArea => CodTipoArea.GetDisplayName();

        [JsonPropertyName("NU_AREA")]
        public decimal NuArea { get; set; }

        [JsonPropertyName("QTD_RATEIO_ITEM")]
        public decimal? QtdRateioItem { get; set; }

        /// <summary>
        /// Starts as null! in the same way as EstrategiaRecomposicao and needs assigning before
        /// use.
        /// </summary>
        [JsonPropertyName("TECNICA_RECOMPOSICAO")]
        public List<FipEstrategiaDto> TecnicaRecomposicao { get; set; } = null!;

        [JsonPropertyName("TECNOLOGIAS_ABC")]
        public string? TecnologiasAbc { get; set; }
    }
}
