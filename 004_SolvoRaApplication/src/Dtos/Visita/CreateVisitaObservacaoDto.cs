/*
 * Visit note request: the text, the author as a nested user object, and an optional note number,
 * visit column, date, visit and item.
 */
#nullable disable

using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class CreateVisitaObservacaoDto : Requests.RequestBase
{
    [JsonPropertyName(name: "DSC_OBSERVACAO")]
    public string DSC_OBSERVACAO { get; set; }

    [JsonPropertyName(name: "USUARIO")]
    public VisitaObservacaoUsuarioChatDto USUARIO { get; set; }

    [JsonPropertyName(name: "COD_VISITA_OBSERVACAO")]
    public int? COD_VISITA_OBSERVACAO { get; set; }

    [JsonPropertyName(name: "COD_VISITA_COLUNA")]
    public Guid? COD_VISITA_COLUNA { get; set; }

    [JsonPropertyName(name: "DAT_OBSERVACAO")]
    public DateTime? DAT_OBSERVACAO { get; set; }

    /// <summary>
    /// The C# names differ from the keys for this property and CodItem; the JSON keys stay
    /// COD_VISITA and COD_ITEM.
    /// </summary>
    [JsonPropertyName(name: "COD_VISITA")]
    public Guid? CodVisita { get; set; }

    [JsonPropertyName("COD_ITEM")]
    public Guid? CodItem { get; set; }
}
