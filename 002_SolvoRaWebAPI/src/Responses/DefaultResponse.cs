/*
 * Standard response envelope serialized with lowercase keys; the constructor chosen decides
 * Success and which of Data and Response get filled.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.WebAPI.Responses;

internal class DefaultResponse
{
    /// <summary>
    /// Failure path: Success is false, Data stays null and the message is wrapped in a Response.
    /// </summary>
    public DefaultResponse(string message)
    {
        Success = false;
        Response = new Response(message);
    }

    public DefaultResponse(object data)
    {
        Data = data;
        Success = true;
    }

    public DefaultResponse(object data, Response response)
    {
        Data = data;
        Success = true;
        Response = response;
    }

    /// <summary>
    /// Data is result, otherwise do_object. Success is true even when both are null.
    /// </summary>
    public DefaultResponse(Response? response = null, object? result = null, object? do_object = null)
    {
        Data = result ?? do_object;
        Success = true;
        Response = response;
    }

    [JsonPropertyName("exception")]
    public object? Exception { get; private set; }

    [JsonPropertyName("success")]
    public bool? Success { get; private set; }

    [JsonPropertyName("response")]
    public Response? Response { get; private set; }

    [JsonPropertyName("messages")]
    public object? Messages { get; private set; }

    [JsonPropertyName("data")]
    public object? Data { get; private set; }
}
