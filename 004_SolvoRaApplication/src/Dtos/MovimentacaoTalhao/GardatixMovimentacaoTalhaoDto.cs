using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.MovimentacaoTalhao;

/// <summary>
/// Activation period of a plot, with a computed count of active days.
/// </summary>
public class GardatixMovimentacaoTalhaoDto : BaseReturnDto
{
    [JsonPropertyName("COD_ATIVACAO")]
    public Guid? COD_ATIVACAO { get; set; }

    [JsonPropertyName("COD_DESATIVACAO")]
    public Guid? COD_DESATIVACAO { get; set; }

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DAT_ATIVACAO { get; set; }

    [JsonPropertyName("DAT_DESATIVACAO")]
    public DateTime? DAT_DESATIVACAO { get; set; }

    /// <summary>
    /// Read-only property: it is written to JSON and has no setter, so any incoming value for it is
    /// dropped.
    /// </summary>
    [JsonPropertyName("DIAS_ATIVOS")]
    public int DIAS_ATIVOS
    {
        get
        {
            // When either date is missing the count is 0.
            if (DAT_DESATIVACAO != null && DAT_ATIVACAO != null)
            {
                // Equal timestamps count as one day.
                if (DAT_DESATIVACAO == DAT_ATIVACAO) return 1;
                // Calendar dates are compared and time of day is ignored, e.g. 1 Mar 10:00 to 3
                // Mar 09:00 gives 2.
                int dias = (DAT_DESATIVACAO.Value.Date - DAT_ATIVACAO.Value.Date).Days;
                // Both ends count, so 1 Mar to 3 Mar gives 3 and the same day gives 1. Negative
                // spans are returned as they are; a deactivation before activation yields a negative number.
                return dias < 0 ? dias : dias + 1;
            }

            return 0;
        }
    }
}
