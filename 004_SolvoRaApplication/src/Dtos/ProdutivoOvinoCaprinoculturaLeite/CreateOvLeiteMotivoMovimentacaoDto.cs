using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite
{
    /// <summary>
    /// Dto de criar OvLeite MotivoMovimentacao
    /// </summary>
    public class CreateOvLeiteMotivoMovimentacaoDto : RequestBase
    {
        /// <summary>
        /// Descrição do Motivo
        /// </summary>
        [JsonPropertyName("DSC_MOTIVO")]
        public string? DSC_MOTIVO {get;set;}
        /// <summary>
        /// Código do Tipo de Movimentação
        /// </summary>
        [JsonPropertyName("COD_OV_LEITE_TIPO_MOVIMENTACAO")]
        public Guid COD_OV_LEITE_TIPO_MOVIMENTACAO {get;set;}
    }
}
