using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite
{
    /// <summary>
    /// Dto de criação de AnaliseLeite
    /// </summary>
    public class CreateOvLeiteAnaliseLeiteDto : RequestBase
    {
        /// <summary>
        /// Data
        /// </summary>
        [JsonPropertyName("DAT_AMOSTRA")]
        public DateTime DAT_AMOSTRA {get;set;}
        /// <summary>
        /// Valor CCS
        /// </summary>
        [JsonPropertyName("VLR_CCS")]
        public decimal? VLR_CCS {get;set;}
        /// <summary>
        /// Valor CBT
        /// </summary>
        [JsonPropertyName("VLR_CBT")]
        public decimal? VLR_CBT {get;set;}
        /// <summary>
        /// Valor Gordura
        /// </summary>
        [JsonPropertyName("VLR_GORDURA")]
        public decimal? VLR_GORDURA {get;set;}
        /// <summary>
        /// Valor Proteina
        /// </summary>
        [JsonPropertyName("VLR_PROTEINA")]
        public decimal? VLR_PROTEINA {get;set;}
    }

    /// <summary>
    /// Dot criar Analise Leite sem o Ov Leite Animal
    /// </summary>
    public class CreateOvLeiteAnaliseLeitePostDto : RequestBase
    {
        /// <summary>
        /// Código do Animal
        /// </summary>
        [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
        public Guid? COD_OV_LEITE_ANIMAL {get;set;}
        /// <summary>
        /// Data
        /// </summary>
        [JsonPropertyName("DAT_AMOSTRA")]
        public DateTime DAT_AMOSTRA {get;set;}
        /// <summary>
        /// Valor CCS
        /// </summary>
        [JsonPropertyName("VLR_CCS")]
        public decimal? VLR_CCS {get;set;}
        /// <summary>
        /// Valor CBT
        /// </summary>
        [JsonPropertyName("VLR_CBT")]
        public decimal? VLR_CBT {get;set;}
        /// <summary>
        /// Valor Gordura
        /// </summary>
        [JsonPropertyName("VLR_GORDURA")]
        public decimal? VLR_GORDURA {get;set;}
        /// <summary>
        /// Valor Proteina
        /// </summary>
        [JsonPropertyName("VLR_PROTEINA")]
        public decimal? VLR_PROTEINA {get;set;}
    }
}
