using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite
{
    /// <summary>
    /// Dto de criação de Lote produção
    /// </summary>
    public class CreateOvLeiteLoteProducaoDto : RequestBase
    {
        /// <summary>
        /// Código de Lote
        /// </summary>
        [JsonPropertyName("COD_LOTE_PRODUCAO")]
        public int? COD_LOTE_PRODUCAO {get;set;}
        /// <summary>
        /// Nome Lote
        /// </summary>
        [JsonPropertyName("NM_LOTE_PRODUCAO")]
        public string NM_LOTE_PRODUCAO {get;set;}
        /// <summary>
        /// Data da Recomendação
        /// </summary>
        [JsonPropertyName("DAT_RECOMENDACAO")]
        public DateTime? DAT_RECOMENDACAO {get;set;}
        /// <summary>
        /// Descrição Recomendação
        /// </summary>
        [JsonPropertyName("DSC_RECOMENDACAO")]
        public string DSC_RECOMENDACAO {get;set;}
        /// <summary>
        /// Código da Propriedade
        /// </summary>
        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid? COD_PROPRIEDADE {get;set;}
    }
}
