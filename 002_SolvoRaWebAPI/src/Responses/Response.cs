/*
 * Status detail nested in DefaultResponse: code, message, optional exception and validation
 * messages, which default to an empty array rather than null.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.WebAPI.Responses;

internal class Response
{
    [JsonPropertyName("ValidationMessages")]
    public object[] ValidationMessages { get; private set; } = Array.Empty<object>();
    
    public Response(string message)
    {
        Message = message;
    }

    public Response(int? code = null, string? message = null, int? status = null)
    {
        // code takes precedence and status is the fallback; (null, "x", 404) gives Code 404.
        Code = code ?? status;
        Message = message;
    }

    /// <summary>
    /// Forwards to the four-argument constructor with the exception set to null.
    /// </summary>
    public Response(int? type, string title, object[] notifications)
        : this(type, title, notifications, null)
    {
    }

    public Response(int? code, string message, object[] validationMessages, object? exception = null)
    {
        Code = code;
        Message = message;
        Exception = exception;
        ValidationMessages = validationMessages;
    }

    [JsonPropertyName("Code")]
    public int? Code { get; private set; }

    [JsonPropertyName("Message")]
    public string Message { get; init; }

    [JsonPropertyName("Exception")]
    public object? Exception { get; private set; }
}
