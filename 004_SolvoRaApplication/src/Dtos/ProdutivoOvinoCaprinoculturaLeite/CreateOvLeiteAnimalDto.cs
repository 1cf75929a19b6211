using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite
{
    /// <summary>
    /// Dto de criação de Animal
    /// </summary>
    public class CreateOvLeiteAnimalDto : RequestBase
    {
        /// <summary>
        /// Código da Categoria do Animal
        /// </summary>
        [JsonPropertyName("COD_OV_LEITE_CATEGORIA_ANIMAL")]
        public Guid COD_OV_LEITE_CATEGORIA_ANIMAL {get;set;}
        /// <summary>
        /// Código da Especie
        /// </summary>
        [JsonPropertyName("COD_OV_LEITE_ESPECIE")]
        public Guid? COD_OV_LEITE_ESPECIE {get;set;}
        /// <summary>
        /// Código do Parto
        /// </summary>
        [JsonPropertyName("COD_OV_LEITE_PARTO")]
        public Guid? COD_OV_LEITE_PARTO {get;set;}
        /// <summary>
        /// Código da Raça
        /// </summary>
        [JsonPropertyName("COD_OV_LEITE_RACA")]
        public Guid? COD_OV_LEITE_RACA {get;set;}
        /// <summary>
        /// Código do TipoUso
        /// </summary>
        [JsonPropertyName("COD_OV_LEITE_TIPO_USO")]
        public Guid COD_OV_LEITE_TIPO_USO {get;set;}
        /// <summary>
        /// Código da Propriedade
        /// </summary>
        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid? COD_PROPRIEDADE {get;set;}
        /// <summary>
        /// Data Nascimento
        /// </summary>
        [JsonPropertyName("DAT_NASCIMENTO")]
        public DateTime? DAT_NASCIMENTO {get;set;}
        /// <summary>
        /// Flag do Sexo
        /// </summary>
        [JsonPropertyName("FLG_SEXO")]
        public string FLG_SEXO {get;set;}
        /// <summary>
        /// Nome Animal
        /// </summary>
        [JsonPropertyName("NM_ANIMAL")]
        public string NM_ANIMAL {get;set;}
        /// <summary>
        /// Descrição Identificação
        /// </summary>
        [JsonPropertyName("DSC_IDENTIFICACAO")]
        public string? DSC_IDENTIFICACAO {get;set;}
        /// <summary>
        /// Valor Peso Nascimento
        /// </summary>
        [JsonPropertyName("VLR_PESO_NASCIMENTO")]
        public decimal? VLR_PESO_NASCIMENTO {get;set;}
        /// <summary>
        /// Data Aquicição
        /// </summary>
        [JsonPropertyName("DAT_AQUISICAO")]
        public DateTime? DAT_AQUISICAO {get;set;}
        /// <summary>
        /// Número Vida Util
        /// </summary>
        [JsonPropertyName("NU_VIDA_UTIL")]
        public int? NU_VIDA_UTIL {get;set;}
        /// <summary>
        /// Valor Animal
        /// </summary>
        [JsonPropertyName("VLR_ANIMAL")]
        public decimal? VLR_ANIMAL {get;set;}
    }
}
