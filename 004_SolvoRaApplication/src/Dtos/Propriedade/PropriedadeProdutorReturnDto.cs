using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Propriedade
{
    /// <summary>
    /// DTO de retorno de Propriedade do Produtor
    /// </summary>
    public class PropriedadeProdutorReturnDto
    {
        ///<summary>
        /// ID do registro
        /// </summary>
        [JsonPropertyName("RowId")]
        public  Guid RowId { get; set; }

        /// <summary>
        /// Nome da propriedade
        /// </summary>
        [JsonPropertyName("NM_IMOVEL")]
        public  string NmImovel { get; set; }

        /// <summary>
        /// Nome do Município
        /// </summary>
        [JsonPropertyName("NOM_MUNICIPIO")]
        public  string NomMunicipio { get; set; }

        /// <summary>
        /// Sigla do UF
        /// </summary>
        [JsonPropertyName("SIGLA_UF")]
        public  string SiglaUF { get; set; }        
    }
}
