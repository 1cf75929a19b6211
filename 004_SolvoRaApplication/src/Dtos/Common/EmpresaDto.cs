/*
 * Input form of an Empresa: its integer code, CNPJ number, names, CNAE code, contact and address
 * fields, and the integer codes of its UF, Municipio and Usuario. It also holds the related
 * UsuarioDto, MunicipioDto and UnidadeFederacaoDto objects apart from those codes, and nothing
 * here keeps the two in step.
 */
using SolvoRa.Application.Dtos.Endereco;
using SolvoRa.Application.Dtos.Usuario;

using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.Common
{
    public class EmpresaDto : BaseDto
    {
        /// <summary>
        /// These nested objects have no initializer, so they are null unless the code filling the
        /// DTO sets them.
        /// </summary>
        public UsuarioDto USUARIO { get; set; }
        public MunicipioDto MUNICIPIO { get; set; }
        public UnidadeFederacaoDto UNIDADE_FEDERACAO { get; set; }

        public int COD_EMPRESA { get; set; }

        public string? NUM_CNPJ { get; set; }

        public string? DSC_NOME_FANTASIA { get; set; }

        public string? DSC_RAZAO_SOCIAL { get; set; }

        public int? COD_CNAE { get; set; }

        public string? DSC_NATUREZA_JURIDICA { get; set; }

        public string? DSC_SITE { get; set; }

        public string? NUM_CEP { get; set; }

        public string? DSC_ENDERECO { get; set; }

        public int? NUMERO { get; set; }

        public string? DSC_COMPLEMENTO { get; set; }

        public string? DSC_BAIRRO { get; set; }

        public int? COD_UF { get; set; }

        public int? COD_MUNICIPIO { get; set; }

        public string? DSC_EMAIL { get; set; }

        public bool? FLG_EMPRESA { get; set; }

        public string? NUM_TELEFONE_EMPRESA { get; set; }

        public int? COD_USUARIO { get; set; }
    }
}
