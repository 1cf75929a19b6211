/*
 * Bundles a producer, project, property and activity into one row for output, with RowId, Display
 * and disabled alongside. Each nested object is created by its initializer, so a new instance
 * serializes them as objects with default values rather than null, unless a caller replaces them.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Projeto;
using SolvoRa.Application.Dtos.Atividade;

namespace SolvoRa.Application.Dtos.Propriedade
{
    /// <summary>
    /// DTO de retorno de Produtor/Propriedade
    /// </summary>
    public class ProdutorPropriedadeReturnDto
    {
        ///<summary>
        /// ID do registro
        /// </summary>
        [JsonPropertyName("RowId")]
        public  Guid RowId { get; set; }
        /// <summary>
        /// Text shown for this row; it has no initializer, so it is null until set.
        /// </summary>
        [JsonPropertyName("Display")]
        public  string Display { get; set; }
        /// <summary>
        /// The JSON name is lower-case "disabled", unlike the other keys, so clients must match
        /// that casing.
        /// </summary>
        [JsonPropertyName("disabled")]
        public  bool Disabled { get; set; }

        /// <summary>
        /// Produtor
        /// </summary>
        [JsonPropertyName("PRODUTOR")]
        public  ProdutorReturnDto Produtor { get; set; } = new ProdutorReturnDto();     
                
        /// <summary>
        /// Projeto
        /// </summary>
        [JsonPropertyName("PROJETO")]
        public  ProjetoProdutorReturnDto Projeto { get; set; } = new ProjetoProdutorReturnDto();

        /// <summary>
        /// Propriedade
        /// </summary>
        [JsonPropertyName("PROPRIEDADE")]
        public  PropriedadeProdutorReturnDto Propriedade { get; set; } = new PropriedadeProdutorReturnDto();

        /// <summary>
        /// Atividade
        /// </summary>
        [JsonPropertyName("ATIVIDADE")]
        public  AtividadeProdutorReturnDto Atividade { get; set; } = new AtividadeProdutorReturnDto();        
    }
}
