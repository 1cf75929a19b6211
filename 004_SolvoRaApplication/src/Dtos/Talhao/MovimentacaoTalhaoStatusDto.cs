/*
 * Int-keyed status row for one COD_PROPRIEDADE. FLG_CONCLUIDO has only the Newtonsoft converter,
 * so System.Text.Json reads it with its default bool handling.
 */
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class MovimentacaoTalhaoStatusDto : BaseDto
{
    public int? COD_MOVIMENTACAO_TALHAO_STATUS { get; set; }
    public int COD_PROPRIEDADE { get; set; }
    public DateTime DAT_STATUS { get; set; }
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_CONCLUIDO { get; set; }
}
