/*
 * Holds an authentication outcome that System.Text.Json writes under snake_case names such as
 * access_token and expires_in. Values are set only through the constructor, where just the success
 * flag and error message are required; token, token type and expiry default to null and IdGuid to
 * Guid.Empty. IdGuid is never written to JSON.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Results.Autenticacao;

public class AuthenticationResult
{

    public AuthenticationResult(bool isAuthenticationSuccessful,
        string errorMessage,
        string token = null,
        string tokenType = null,
        Guid idGuid = default,
        DateTime? expiresIn = null)
    {
        IsAuthenticationSuccessful = isAuthenticationSuccessful;
        ErrorMessage = errorMessage;
        Token = token;
        TokenType = tokenType;
        ExpiresIn = expiresIn;
        IdGuid = idGuid;
    }
    [JsonPropertyName("is_authentication_successful")]
    public bool IsAuthenticationSuccessful
    {
        get;
        private set;
    }

    [JsonPropertyName("error_message")]
    public string ErrorMessage
    {
        get;
        private set;
    }

    [JsonPropertyName("access_token")]
    public string Token
    {
        get;
        private set;
    }

    [JsonPropertyName("token_type")]
    public string TokenType
    {
        get;
        private set;
    }

    [JsonPropertyName("expires_in")]
    public DateTime? ExpiresIn
    {
        get;
        private set;
    }

    [JsonIgnore]
    public Guid IdGuid { get; private set; }
}
