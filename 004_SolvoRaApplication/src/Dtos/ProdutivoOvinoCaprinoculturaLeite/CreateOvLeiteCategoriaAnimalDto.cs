using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite
{
    /// <summary>
    /// Dto de criar OvLeite CategoriaAnimal
    /// </summary>
    public class CreateOvLeiteCategoriaAnimalDto : RequestBase
    {
        /// <summary>
        /// Nome da Categoria
        /// </summary>
        [JsonPropertyName("DSC_NOME")]
        public string? DSC_NOME {get;set;}
        /// <summary>
        /// Sexo
        /// </summary>
        [JsonPropertyName("FLG_SEXO")]
        public string? FLG_SEXO {get;set;}
    }
}
