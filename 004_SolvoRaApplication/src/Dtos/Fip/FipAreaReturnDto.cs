/*
 * Returned form of an area, serialized with System.Text.Json under upper-case keys. Its own code
 * is a nullable int, and the property and classification references are Guids, each paired with an
 * optional nested record.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Domain.Enumerators;

namespace SolvoRa.Application.Dtos.Fip;

public class FipAreaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_AREA")]
    public int? CodFipArea { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }

    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto? Propriedade { get; set; }

    [JsonPropertyName("COD_CLASSIFICACAO")]
    public Guid CodFipClassificacao { get; set; }

    [JsonPropertyName("FIP_CLASSIFICACAO")]
    public FipClassificacaoReturnDto? FipClassificacao { get; set; }

    [JsonPropertyName("COD_TIPO_AREA")]
    public FipTipoAreaEnum CodTipoArea { get; set; }

    [JsonPropertyName("NM_AREA")]
    public string? NmArea { get; set; }

    [JsonPropertyName("NU_AREA")]
    public decimal NuArea { get; set; }

    /// <summary>
    /// Both file-name strings start as null! and stay null until assigned, despite their
    /// non-nullable type.
    /// </summary>
    [JsonPropertyName("NM_ARQUIVO_ORIGINAL")]
    public string NmArquivoOriginal { get; set; } = null!;

    [JsonPropertyName("NM_ARQUIVO_NORMALIZADO")]
    public string NmArquivoNormalizado { get; set; } = null!;

    [JsonPropertyName("FLG_DOWNLOAD")]
    public bool? FlgDownload { get; set; }

    [JsonPropertyName("FLG_UPLOAD")]
    public bool? FlgUpload { get; set; }

    /// <summary>
    /// Computed from CodTipoArea through GetDisplayName on each read, so it follows the current
    /// enum value.
    /// </summary>
    [JsonPropertyName("NM_TIPO_AREA")]
    public string NmTipoArea => CodTipoArea.GetDisplayName();
}
