/*
 * Extends DefaultResponse with pagination fields serialized as total_itens, page_size,
 * number_of_pages and page.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.WebAPI.Responses;

internal class DefaultPaginatedResponse : DefaultResponse
{
    public DefaultPaginatedResponse(object data) : base(data)
    {
    }

    public DefaultPaginatedResponse(object data, Response response) : base(data, response)
    {
    }

    /// <summary>
    /// result wins over results, and the base falls back further to do_object; with all three null,
    /// Data stays null.
    /// </summary>
    public DefaultPaginatedResponse(Response? response = null, object? result = null, object? results = null, object? do_object = null)
        : base(response, result ?? results, do_object)
    {
    }

    [JsonPropertyName("total_itens")]
    public int TotalItens { get; private set; }

    [JsonPropertyName("page_size")]
    public int PageSize { get; private set; }

    [JsonPropertyName("number_of_pages")]
    public int NumberOfPages { get; private set; }

    [JsonPropertyName("page")]
    public int Page { get; private set; }
}
