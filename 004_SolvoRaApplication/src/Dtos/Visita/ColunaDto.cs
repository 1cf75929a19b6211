/*
 * Column value of a visit, keyed by COD_COLUNA, with an untyped Value and consistency and comment
 * flags.
 */
#nullable disable

using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.Visita;

public class ColunaDto
{
    [JsonPropertyName("RowId")]
    public virtual Guid RowId { get; set; }

    /// <summary>
    /// Typed as object, so on input System.Text.Json fills it with a JsonElement rather than a
    /// number or a string.
    /// </summary>
    [JsonPropertyName(name: "Value")]
    public object Value { get; set; }

    [JsonPropertyName(name: "COD_COLUNA")]
    public Guid COD_COLUNA { get; set; }

    [JsonPropertyName(name: "COD_VISITA_COLUNA_ORI")]
    public Guid? COD_VISITA_COLUNA_ORI
    {
        get; set;
    }

    [JsonPropertyName(name: "FLG_TEM_COMENTARIOS_NAO_LIDOS")]
    public bool FLG_TEM_COMENTARIOS_NAO_LIDOS { get; set; }

    /// <summary>
    /// The internal setters on this flag and the next two keep serializers from filling them by
    /// default, so only code in this assembly sets them.
    /// </summary>
    [JsonPropertyName(name: "FLG_ANALISE_CONSISTENCIA")]
    public bool FLG_ANALISE_CONSISTENCIA { get; internal set; }

    [JsonPropertyName(name: "FLG_RESPOSTA_INCONSISTENCIA")]
    public bool? FLG_RESPOSTA_INCONSISTENCIA { get; internal set; }

    [JsonPropertyName(name: "FLG_EXCECAO_CONSISTENCIA")]
    public bool FLG_EXCECAO_CONSISTENCIA { get; internal set; }

    [JsonPropertyName(name: "LABEL_DETALHE")]
    public string LABEL_DETALHE { get; set; }

    [JsonPropertyName(name: "COD_TIPO_COLUNA")]
    public Guid? COD_TIPO_COLUNA { get; set; }
}
