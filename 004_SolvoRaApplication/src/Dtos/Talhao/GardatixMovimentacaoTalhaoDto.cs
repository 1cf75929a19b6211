/*
 * Holds one activation period of a talhao and derives DIAS_ATIVOS from its activation and
 * deactivation dates. Apart from the generated RowId, nothing is computed beyond that count from
 * the four nullable inputs.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class GardatixMovimentacaoTalhaoDto
{
    /// <summary>
    /// Static and computed, so it belongs to the type rather than an instance, and every read
    /// returns a fresh Guid.
    /// </summary>
    [JsonPropertyName("RowId")]
    public static Guid RowId { get { return Guid.NewGuid(); } }

    [JsonPropertyName("COD_ATIVACAO")]
    public Guid? COD_ATIVACAO { get; set; }

    [JsonPropertyName("COD_DESATIVACAO")]
    public Guid? COD_DESATIVACAO { get; set; }

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DAT_ATIVACAO { get; set; }

    [JsonPropertyName("DAT_DESATIVACAO")]
    public DateTime? DAT_DESATIVACAO { get; set; }

    [JsonPropertyName("DIAS_ATIVOS")]
    public int DIAS_ATIVOS
    {
        get
        {
            if (DAT_DESATIVACAO != null && DAT_ATIVACAO != null)
            {
                if (DAT_DESATIVACAO == DAT_ATIVACAO)
                    return 1;
                else
                {
                    // Calendar dates are compared, so dates 20 hours apart on different days
                    // give 1 here and 2 is returned; the same day gives 0 here and 1 is returned.
                    int dates = (DAT_DESATIVACAO.Value.Date - DAT_ATIVACAO.Value.Date).Days;
                    // A deactivation before the activation is returned as the raw negative
                    // difference, with no +1. For example, two days earlier gives -2.
                    if (dates < 0)
                        return dates;
                    else
                        return dates + 1;
                }
            }
            // Either date missing yields 0.
            return 0;
        }
    }
}
