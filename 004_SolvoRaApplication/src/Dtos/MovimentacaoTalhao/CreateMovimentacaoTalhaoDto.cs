using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.MovimentacaoTalhao;

/// <summary>
/// Plot movement to record: the plot, the movement type and its date, as in the update request.
/// </summary>
public class CreateMovimentacaoTalhaoDto : RequestBase
{
    [JsonPropertyName("COD_TALHAO")]
    public Guid CodTalhao { get; set; }

    [JsonPropertyName("COD_TIPO_MOVIMENTACAO")]
    public Guid? CodTipoMovimentacao { get; set; }

    [JsonPropertyName("DAT_MOVIMENTACAO")]
    public DateTime DatMovimentacao { get; set; }

    [JsonPropertyName("COD_ESTAGIO_TALHAO")]
    public Guid? CodEstagioTalhao { get; set; }

    [JsonPropertyName("COD_SAFRA")]
    public Guid? CodSafra { get; set; }

    [JsonPropertyName("DSC_OBSERVACAO")]
    public string? DscObservacao { get; set; }
}
