/*
 * Returned address: the same keys as EnderecoDto, but the user, state and municipality codes are
 * nullable Guids rather than ints, and no user object is nested.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Endereco;

public class EnderecoReturnDto : BaseReturnDto
{
    /// <summary>
    /// Not nullable, so an absent COD_ENDERECO binds as 0.
    /// </summary>
    [JsonPropertyName("COD_ENDERECO")]
    public int CodEndereco { get; set; }

    [JsonPropertyName("COD_USUARIO")]
    public Guid? CodUsuario { get; set; }

    [JsonPropertyName("COD_UF")]
    public Guid? CodUf { get; set; }

    [JsonPropertyName("COD_MUNICIPIO")]
    public Guid? CodMunicipio { get; set; }

    [JsonPropertyName("NUM_CEP")]
    public string NumCep { get; set; }

    [JsonPropertyName("DSC_BAIRRO")]
    public string DscBairro { get; set; }

    [JsonPropertyName("DSC_LOGRADOURO")]
    public string DscLogradouro { get; set; }

    [JsonPropertyName("DSC_NUMERO")]
    public string DscNumero { get; set; }

    [JsonPropertyName("DSC_COMPLEMENTO")]
    public string DscComplemento { get; set; }
} 
