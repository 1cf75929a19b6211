/*
 * Login response filled entirely by its constructor, which also assigns the inherited RowId from
 * the rowId argument. CodUsuario, DscNome and SiglaUF get upper-case JSON names, while Email and
 * PhoneNumber serialize under their property names.
 */
using SolvoRa.Application.Dtos;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Results.Autenticacao;

public class LoginResult : BaseReturnDto
{
    public LoginResult(string dscNome, string email, string phoneNumber, 
        Guid rowId, string siglaUF, int? codUsuario)
    {
        RowId = rowId;
        DscNome = dscNome;
        Email = email;
        PhoneNumber = phoneNumber;
        SiglaUF = siglaUF;
        CodUsuario = codUsuario;
    }

    [JsonPropertyName("COD_USUARIO")]
    public int? CodUsuario { get; private set; }

    [JsonPropertyName("DSC_NOME")]
    public string DscNome { get; private set; }

    [JsonPropertyName("SIGLA_UF")]
    public string SiglaUF { get; private set; }
    public string Email { get; private set; }
    public string PhoneNumber { get; private set; }
}
