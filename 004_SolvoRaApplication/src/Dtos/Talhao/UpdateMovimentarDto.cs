/*
 * Request derived from RequestBase that carries a Guid array COD_TALHOES_ORIGEM together with an
 * active flag, estagio and safra codes, two dates and MOTIVOS_DESATIVACAO, with each wire name
 * equal to its property name.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class UpdateMovimentarDto : RequestBase
{
    [JsonPropertyName("COD_TALHOES_ORIGEM")]
    public Guid[] COD_TALHOES_ORIGEM { get; set; }
    /// <summary>
    /// A plain bool with no custom converter, unlike TalhaoReturnDto.FlgAtivo, so the JSON must
    /// hold true or false, and a missing value gives false.
    /// </summary>
    [JsonPropertyName("FLG_ATIVO")]
    public bool FLG_ATIVO { get; set; }
    [JsonPropertyName("COD_ESTAGIO_TALHAO")]
    public Guid? COD_ESTAGIO_TALHAO { get; set; }
    [JsonPropertyName("DAT_MOVIMENTACAO")]
    public DateTime? DAT_MOVIMENTACAO { get; set; }
    [JsonPropertyName("COD_SAFRA")]
    public Guid? COD_SAFRA { get; set; }
    [JsonPropertyName("DAT_INATIVACAO")]
    public DateTime? DAT_INATIVACAO { get; set; }
    [JsonPropertyName("MOTIVOS_DESATIVACAO")]
    public ICollection<Guid> MOTIVOS_DESATIVACAO { get; set; }
}
