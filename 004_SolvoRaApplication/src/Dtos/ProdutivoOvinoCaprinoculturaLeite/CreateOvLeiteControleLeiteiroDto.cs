using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite
{
    /// <summary>
    /// Dto de Controle leiteiro
    /// </summary>
    public class CreateOvLeiteControleLeiteiroDto : RequestBase
    {
        /// <summary>
        /// Código do Animal
        /// </summary>
        [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
        public Guid COD_OV_LEITE_ANIMAL {get;set;}
        /// <summary>
        /// Data da Ordenha
        /// </summary>
        [JsonPropertyName("DAT_ORDENHA")]
        public DateTime DAT_ORDENHA {get;set;}
        /// <summary>
        /// Ordenha 1
        /// </summary>
        [JsonPropertyName("ORDENHA_1")]
        public decimal? ORDENHA_1 {get;set;}
        /// <summary>
        /// Ordenha 2
        /// </summary>
        [JsonPropertyName("ORDENHA_2")]
        public decimal? ORDENHA_2 {get;set;}
        /// <summary>
        /// Ordenha 3
        /// </summary>
        [JsonPropertyName("ORDENHA_3")]
        public decimal? ORDENHA_3 {get;set;}
    }
}
