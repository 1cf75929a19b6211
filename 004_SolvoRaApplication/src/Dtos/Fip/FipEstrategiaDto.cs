/*
 * Strategy record that carries the classification and parent references both as an int and as a
 * Guid, serialized with System.Text.Json.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fip;

public class FipEstrategiaDto : BaseDto
{
    [JsonPropertyName("COD_ESTRATEGIA")]
    public int? COD_ESTRATEGIA { get; set; }

    /// <summary>
    /// The int classification code is written under COD_CLASSIFICACAO_INT, while the plain
    /// COD_CLASSIFICACAO key carries the Guid below; the parent strategy pair swaps its keys the
    /// same way.
    /// </summary>
    [JsonPropertyName("COD_CLASSIFICACAO_INT")]
    public int COD_CLASSIFICACAO { get; set; }

    [JsonPropertyName("COD_CLASSIFICACAO")]
    public Guid COD_CLASSIFICACAO_GUID { get; set; }

    [JsonPropertyName("COD_ESTRATEGIA_PAI_INT")]
    public int? COD_ESTRATEGIA_PAI { get; set; }

    [JsonPropertyName("COD_ESTRATEGIA_PAI")]
    public Guid? COD_ESTRATEGIA_PAI_GUID { get; set; }

    [JsonPropertyName("DSC_ESTRATEGIA")]
    public string? DSC_ESTRATEGIA { get; set; }
}
