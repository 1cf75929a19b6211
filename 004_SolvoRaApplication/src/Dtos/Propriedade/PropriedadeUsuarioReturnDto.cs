/*
 * Returns a property-user link with each related code as a Guid next to its nested object:
 * property, user, category, project and role type, followed by the person's contact details.
 * Property, user and category codes are non-nullable, while project and role type codes may be
 * null.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Usuario;

namespace SolvoRa.Application.Dtos.Propriedade
{
    public class PropriedadeUsuarioReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_PROPRIEDADE_USUARIO")]
        public int? CodPropriedadeUsuario { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid CodPropriedade { get; set; }

        [JsonPropertyName("PROPRIEDADE")]
        public PropriedadeReturnDto Propriedade { get; set; }

        [JsonPropertyName("COD_USUARIO")]
        public Guid CodUsuario { get; set; }

        [JsonPropertyName("USUARIO")]
        public UsuarioReturnDto Usuario { get; set; }

        [JsonPropertyName("COD_CATEGORIA")]
        public Guid CodCategoria { get; set; }

        [JsonPropertyName("CATEGORIA")]
        public CategoriaReturnDto Categoria { get; set; }

        [JsonPropertyName("COD_PROJETO")]
        public Guid? CodProjeto { get; set; }

        [JsonPropertyName("PROJETO")]
        public ProjetoReturnDto Projeto { get; set; }

        /// <summary>
        /// This is a Guid here, though PropriedadeUsuarioDto carries the role type as an int.
        /// </summary>
        [JsonPropertyName("COD_TIPO_FUNCAO")]
        public Guid? CodTipoFuncao { get; set; }

        [JsonPropertyName("TIPO_FUNCAO")]
        public TipoFuncaoReturnDto TipoFuncao { get; set; }

        [JsonPropertyName("NUM_CPF")]
        public string NumCpf { get; set; }

        [JsonPropertyName("DSC_NOME")]
        public string DscNome { get; set; }

        /// <summary>
        /// This is a plain nullable bool with no converter, unlike the Newtonsoft-converted flag in
        /// PropriedadeUsuarioDto.
        /// </summary>
        [JsonPropertyName("FLG_SEXO")]
        public bool? FlgSexo { get; set; }

        [JsonPropertyName("NUM_TELEFONE")]
        public string NumTelefone { get; set; }

        [JsonPropertyName("DSC_EMAIL")]
        public string DscEmail { get; set; }
    }
}
