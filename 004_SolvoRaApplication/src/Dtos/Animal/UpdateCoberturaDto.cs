/*
 * Describes one COBERTURA record as returned. Each animal Guid (COD_FEMEA, COD_MACHO,
 * COD_FEMEA_DOADORA) comes with its nested AnimalReturnDto, and COD_SITUACAO_COBERTURA comes with
 * its SituacaoCoberturaDto.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

namespace SolvoRa.Application.Dtos.Animal;

public class UpdateCoberturaDto : BaseReturnDto
{
    [JsonPropertyName("DAT_COBERTURA")]
    public DateTime DAT_COBERTURA { get; set; } = default!;
    [JsonPropertyName("COD_FEMEA")]
    public Guid COD_FEMEA { get; set; }
    [JsonPropertyName("COD_SITUACAO_COBERTURA")]
    public Guid COD_SITUACAO_COBERTURA { get; set; }
    [JsonPropertyName("FEMEA")]
    public AnimalReturnDto FEMEA { get; set; } = default!;
    [JsonPropertyName("COD_MACHO")]
    public Guid COD_MACHO { get; set; }
    [JsonPropertyName("MACHO")]
    public AnimalReturnDto MACHO { get; set; } = default!;
    [JsonPropertyName("SITUACAO_COBERTURA")]
    public SituacaoCoberturaDto SITUACAO_COBERTURA { get; set; } = default!;
    /// <summary>
    /// The donor is optional in both forms, so COD_FEMEA_DOADORA and FEMEA_DOADORA start as null,
    /// while FEMEA and MACHO are non-nullable yet also start null through default!.
    /// </summary>
    [JsonPropertyName("COD_FEMEA_DOADORA")]
    public Guid? COD_FEMEA_DOADORA { get; set; } = null;
    [JsonPropertyName("FEMEA_DOADORA")]
    public AnimalReturnDto? FEMEA_DOADORA { get; set; } = null;
    [JsonPropertyName("FLG_INSEMINACAO_ARTIFICIAL")]
    public int FLG_INSEMINACAO_ARTIFICIAL { get; set; } = 0;
    [JsonPropertyName("COD_COBERTURA")]
    public int? COD_COBERTURA { get; set; }
    [JsonPropertyName("MOTIVO_ABORTO")]
    public string? MOTIVO_ABORTO { get; set; }
}
