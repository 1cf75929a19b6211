using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AgriculturaAnual;

/// <summary>
/// One field activation period, with its length in days derived from the two dates.
/// </summary>
public class GardatixMovimentacaoTalhaoDto
{
    /// <summary>
    /// Static, so serializers skip it and RowId is never sent; each read also returns a new Guid.
    /// </summary>
    [JsonPropertyName("RowId")]
    public static Guid RowId => Guid.NewGuid();
    [JsonPropertyName("COD_ATIVACAO")]
    public Guid? COD_ATIVACAO { get; set; }
    [JsonPropertyName("COD_DESATIVACAO")]
    public Guid? COD_DESATIVACAO { get; set; }
    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DAT_ATIVACAO { get; set; }
    [JsonPropertyName("DAT_DESATIVACAO")]
    public DateTime? DAT_DESATIVACAO { get; set; }

    /// <summary>
    /// Read-only and derived, so it is written on output but any value in the input is ignored.
    /// </summary>
    [JsonPropertyName("DIAS_ATIVOS")]
    public int DIAS_ATIVOS
    {

        get
        {
            // 0 when either date is missing.
            if (DAT_DESATIVACAO != null && DAT_ATIVACAO != null)
            {
                // Same instant counts as one day instead of zero.
                if (DAT_DESATIVACAO == DAT_ATIVACAO)
                {
                    return 1;
                }

                // Calendar dates are compared, so 1 Jan 08:00 to 3 Jan 07:00 gives 2.
                var diasAtivos = (DAT_DESATIVACAO.Value.Date - DAT_ATIVACAO.Value.Date).Days;
                // Inclusive count: 1 Jan to 3 Jan gives 2 + 1 = 3 and the same day gives 1. Negative
                // spans, such as a deactivation before activation, are returned unchanged.
                return diasAtivos < 0 ? diasAtivos : diasAtivos + 1;
            }

            return 0;
        }
    }
}
