using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite
{
    /// <summary>
    /// Dto de criação de Espécie
    /// </summary>
    public class CreateOvLeiteEspecieDto : RequestBase
    {
        /// <summary>
        /// Descrição da Espécie
        /// </summary>
        [JsonPropertyName("DSC_ESPECIE")]
        public string? DSC_ESPECIE {get;set;}
    }
}
