/*
 * Result form of an Empresa under upper-case JSON keys that match EmpresaDto's property names. The
 * UF, Municipio and Usuario codes become nullable Guids, and the type holds no nested objects.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Endereco;
using SolvoRa.Application.Dtos.Usuario;

namespace SolvoRa.Application.Dtos.Common
{
    public class EmpresaReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_EMPRESA")] public int CodEmpresa { get; set; }
        /// <summary>
        /// Only the two names are non-nullable strings. These annotations guide nullable analysis,
        /// but by default System.Text.Json still reads a JSON null into any of them.
        /// </summary>
        [JsonPropertyName("NUM_CNPJ")] public string? NumCnpj { get; set; }
        [JsonPropertyName("DSC_NOME_FANTASIA")] public string DscNomeFantasia { get; set; }
        [JsonPropertyName("DSC_RAZAO_SOCIAL")] public string DscRazaoSocial { get; set; }
        [JsonPropertyName("COD_CNAE")] public int? CodCnae { get; set; }
        [JsonPropertyName("DSC_NATUREZA_JURIDICA")] public string? DscNaturezaJuridica { get; set; }
        [JsonPropertyName("DSC_SITE")] public string? DscSite { get; set; }
        [JsonPropertyName("NUM_CEP")] public string? NumCep { get; set; }
        [JsonPropertyName("DSC_ENDERECO")] public string? DscEndereco { get; set; }
        [JsonPropertyName("NUMERO")] public int? Numero { get; set; }
        [JsonPropertyName("DSC_COMPLEMENTO")] public string? DscComplemento { get; set; }
        [JsonPropertyName("DSC_BAIRRO")] public string? DscBairro { get; set; }
        /// <summary>
        /// These keys match EmpresaDto's but carry Guids here, so a client sending EmpresaDto's
        /// integer codes under them would fail to deserialize.
        /// </summary>
        [JsonPropertyName("COD_UF")] public Guid? CodUf { get; set; }
        [JsonPropertyName("COD_MUNICIPIO")] public Guid? CodMunicipio { get; set; }
        [JsonPropertyName("DSC_EMAIL")] public string? DscEmail { get; set; }
        [JsonPropertyName("FLG_EMPRESA")] public bool? FlgEmpresa { get; set; }
        [JsonPropertyName("NUM_TELEFONE_EMPRESA")] public string? NumTelefoneEmpresa { get; set; }
        [JsonPropertyName("COD_USUARIO")] public Guid? CodUsuario { get; set; }
    }
}
