using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Propriedade
{
    /// <summary>
    /// DTO de retorno de ProdutorVisitaDto
    /// </summary>
    public class ProdutorVisitaReturnDto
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
        /// Telefone do produtor
        /// </summary>
        [JsonPropertyName("NUM_TELEFONE")]
        public  string NumTelefone { get; set; }

        /// <summary>
        /// Celular do produtor
        /// </summary>
        [JsonPropertyName("NUM_CELULAR")]
        public  string NumCelular { get; set; }

        /// <summary>
        /// Email do produtor
        /// </summary>
        public  string Email { get; set; }

        /// <summary>
        /// Sexo do produtor
        /// </summary>
        [JsonPropertyName("FLG_SEXO")]
        public  string FlgSexo { get; set; }        
    }
}
