/*
 * Carries a row id, offline query text and two parameter strings for JSON. The two parameters lack
 * JsonPropertyName, so their JSON names follow the serializer's naming policy.
 */
using System;

namespace SolvoRa.Domain.Entities.DataQuality;

public class QueryResultParams
{
    [System.Text.Json.Serialization.JsonPropertyName("ROWID")]
    public Guid ROWID { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("QUERY_REGRA_OFF")]
    public string QUERY_REGRA_OFF { get; set; } = string.Empty;

    public string PARAM_REGRA_0 { get; set; } = string.Empty;

    public string PARAM_REGRA_1 { get; set; } = string.Empty;
}
