/*
 * Models a response envelope for Newtonsoft: ResponseDto holds a code, a message, validation
 * messages and an exception, and BaseResponsDto adds a success flag, a nested response, messages
 * and paging fields. Both types are abstract and internal, so only types in this assembly can
 * derive from them, and only concrete subclasses can be created.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos;

internal abstract class ResponseDto
{
    [JsonProperty(propertyName: "Code")]
    public int? Code { get; set; }

    [JsonProperty(propertyName: "Message")]
    public string Message { get; set; }

    [JsonProperty(propertyName: "ValidationMessages")]
    public List<object>? ValidationMessages { get; set; }

    [JsonProperty(propertyName: "Exception")]
    public object Exception { get; set; }
}

internal abstract class BaseResponsDto : ResponseDto
{
    [JsonProperty(propertyName: "success")]
    public bool? Success { get; set; }
    [JsonProperty(propertyName: "response")]
    public ResponseDto Response { get; set; }
    [JsonProperty(propertyName: "messages")]
    public object? Messages { get; set; }
    /// <summary>
    /// The paging keys use snake_case, while the inherited keys are PascalCase.
    /// </summary>
    [JsonProperty(propertyName: "total_itens")]
    public int? TotalItens { get; set; }
    [JsonProperty(propertyName: "page_size")]
    public int? PageSize { get; set; }
    [JsonProperty(propertyName: "number_of_pages")]
    public int? NumberOfPages { get; set; }
    [JsonProperty(propertyName: "page")]
    public int? Page { get; set; }
}
