/*
 * Error body with an error field and an error_description field, both fixed when constructed.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.WebAPI.Responses;

internal class AuthenticationInvalidResponse
{
    public AuthenticationInvalidResponse(string error, string error_description)
    {
        Error = error;
        ErrorDescription = error_description;
    }

    public string Error { get; private set; }
    [JsonPropertyName("error_description")]
    public string ErrorDescription { get; private set; }
}
