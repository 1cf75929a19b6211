/*
 * Binds a MovimentacaoTalhao payload from upper-case JSON keys. The parent code, movement-type
 * code and date are non-nullable value types, so missing keys give Guid.Empty or
 * DateTime.MinValue. Stage, safra and the list of talhoes are optional.
 */
using SolvoRa.Domain.Utilities;
using SolvoRa.Application.Dtos.Talhao;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.Talhao
{
    public class MovimentacaoTalhaoRequest : RequestBase
    {
        [JsonPropertyName("COD_ESTAGIO_TALHAO")]
        public Guid? CodEstagioTalhao { get; set; }

        [JsonPropertyName("COD_SAFRA")]
        public Guid? CodSafra { get; set; }

        [JsonPropertyName("COD_TALHAO_PAI")]
        public Guid CodTalhaoPai { get; set; }

        [JsonPropertyName("COD_TIPO_MOVIMENTACAO")]
        public Guid CodTipoMovimentacao { get; set; }

        [JsonPropertyName("DAT_MOVIMENTACAO")]
        public DateTime DatMovimentacao { get; set; }

        /// <summary>
        /// Nullable with no default, so an absent TALHOES_MOVIMENTAR leaves null rather than an
        /// empty list.
        /// </summary>
        [JsonPropertyName("TALHOES_MOVIMENTAR")]
        public List<Guid>? TalhoesMovimentar { get; set; }

        [JsonPropertyName("DSC_OBSERVACAO")]
        public string DscObservacao { get; set; } = string.Empty;
    }

}
