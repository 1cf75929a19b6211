using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Propriedade
{
    /// <summary>
    /// DTO de retorno de ProdutorDto
    /// </summary>
    public class ProdutorReturnDto
    {
        /// <summary>
        /// ID do registro
        /// </summary>
        [JsonPropertyName("RowId")]
        public  Guid RowId { get; set; }

        /// <summary>
        /// Nome do produtor
        /// </summary>
        [JsonPropertyName("DSC_NOME")]
        public  string DscNome { get; set; }

        /// <summary>
        /// Email do produtor
        /// </summary>
        [JsonPropertyName("Email")]
        public  string Email { get; set; }

        /// <summary>
        /// Sexo do produtor
        /// </summary>
        [JsonPropertyName("FLG_SEXO")]
        public  string FlgSexo { get; set; }

        /// <summary>
        /// Telefone do produtor
        /// </summary>
        [JsonPropertyName("NUM_TELEFONE")]
        public  string NumTelefone { get; set; }        
    }
}
