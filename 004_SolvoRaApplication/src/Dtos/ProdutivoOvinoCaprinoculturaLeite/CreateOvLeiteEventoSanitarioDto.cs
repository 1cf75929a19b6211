using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite
{
    /// <summary>
    /// Dto de criação de Evento Sanitário
    /// </summary>
    public class CreateOvLeiteEventoSanitarioDto : RequestBase
    {
        /// <summary>
        /// Data do Evento
        /// </summary>
        [JsonPropertyName("DAT_EVENTO")]
        public DateTime DAT_EVENTO {get;set;}

        /// <summary>
        /// Código do Animal
        /// </summary>
        [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
        public Guid COD_OV_LEITE_ANIMAL { get; set; }
        
        /// <summary>
        /// Código do Tipo de Evento
        /// </summary>
        [JsonPropertyName("COD_OV_LEITE_TIPO_EVENTO_SANITARIO")]
        public Guid COD_OV_LEITE_TIPO_EVENTO_SANITARIO {get;set;}

        /// <summary>
        /// Descrição de Observação
        /// </summary>
        [JsonPropertyName("DSC_OBSERVACAO")]
        public string DSC_OBSERVACAO {get;set;}

        /// <summary>
        /// Lista de códigos de animais, caso tenha mais que um animal
        /// </summary>
        [JsonPropertyName("ANIMAIS")]
        public Guid[] ANIMAIS { get; set; } = Array.Empty<Guid>();
        
    }
}
