/*
 * Login request, plus the login-and-token pair used for synchronization; all strings start as
 * empty strings rather than null.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.Autenticacao;

public class AutenticacaoRequest
{
    public bool Test { get; set; }

    /// <summary>
    /// Required rejects empty strings by default, so the empty initial value fails validation
    /// unless a value is sent.
    /// </summary>
    [Required]
    public string Username { get; set; } = string.Empty;

    [Required]
    public string Password { get; set; } = string.Empty;

    public Guid IdGuid { get; set; }
}

public class SynchronizationRequest
{
    [JsonPropertyName("USUA_LOGIN")]
    public string USUA_LOGIN { get; set; } = string.Empty;
    [JsonPropertyName("USUA_TOKEN")]
    public string USUA_TOKEN { get; set; } = string.Empty;
}
