/*
 * Shapes an authentication response read with Newtonsoft.Json: a success flag, app messages each
 * holding a type and a text, and user data with token, profiles and regional UF list. Binding uses
 * the lower-case JsonProperty keys, so System.Text.Json attributes do not apply to these classes,
 * and a property missing from the JSON stays null, nullable CodUsuario included.
 */
using Newtonsoft.Json;

namespace SolvoRa.Application.Results.Autenticacao;

public class AutenticacaoResult
{
    [JsonProperty("success")]
    public bool Success { get; set; }

    [JsonProperty("messages")]
    public Messages Messages { get; set; }

    [JsonProperty("data")]
    public Data Data { get; set; }
}

public class Messages
{
    [JsonProperty("app")]
    public List<App> App { get; set; }
}

public class App
{
    [JsonProperty("type")]
    public string Type { get; set; }

    [JsonProperty("text")]
    public string Text { get; set; }
}

public class Data
{
    [JsonProperty("cod_usuario")]
    public int? CodUsuario { get; set; }

    [JsonProperty("rowid")]
    public string RowId { get; set; }

    [JsonProperty("login")]
    public string Login { get; set; }

    [JsonProperty("token")]
    public string Token { get; set; }

    [JsonProperty("nome")]
    public string Nome { get; set; }

    [JsonProperty("email")]
    public string Email { get; set; }

    [JsonProperty("cpf")]
    public string Cpf { get; set; }

    [JsonProperty("perfis")]
    public List<string> Perfis { get; set; }

    [JsonProperty("uf_regional")]
    public List<string> UfRegional { get; set; }
}
