using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite
{
    /// <summary>
    /// Dto de criação de Raça
    /// </summary>
    public class CreateOvLeiteRacaDto : RequestBase
    {
        /// <summary>
        /// Descrição da Raça
        /// </summary>
        [JsonPropertyName("DSC_RACA")]
        public string DSC_RACA {get;set;}
        /// <summary>
        /// Código da Espécie
        /// </summary>
        [JsonPropertyName("COD_OV_LEITE_ESPECIE")]
        public Guid? COD_OV_LEITE_ESPECIE {get;set;}
    }
}
