/*
 * Per-account screen flags keyed by id, mixing camelCase and upper-case keys as fixed by the
 * System.Text.Json attributes. Every flag is a nullable bool, so an absent key reads as null,
 * which callers can tell apart from false. Newtonsoft has no attributes here and would use the C#
 * names.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos;

public class PlanoContasLancamentoTelaDto
{
    [JsonPropertyName(name: "id")]
    public Guid Id { get; set; }

    [JsonPropertyName(name: "isLaunch")]
    public bool? IsLaunch { get; set; }

    [JsonPropertyName(name: "FLG_ANALISE_CONSISTENCIA")]
    public bool? FlgAnaliseConsistencia { get; set; }

    [JsonPropertyName(name: "FLG_RESPOSTA_INCONSISTENCIA")]
    public bool? FlgRespostaInconsistencia { get; set; }

    [JsonPropertyName(name: "FLG_EXCECAO_INCONSISTENCIA")]
    public bool? FlgExcecaoInconsistencia { get; set; }
    
    [JsonPropertyName(name: "isConsistMaxMin")]
    public bool? IsConsistMaxMin { get; set; }
    
    [JsonPropertyName(name: "und")]
    public string? Und { get; set; }

    [JsonPropertyName(name: "isComment")]
    public bool? IsComment { get; set; }
}
