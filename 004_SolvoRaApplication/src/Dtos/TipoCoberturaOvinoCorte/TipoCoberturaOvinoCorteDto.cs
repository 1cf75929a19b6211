/*
 * Uses the same JSON keys as TipoCoberturaCorteDto, so one payload binds to either type; both
 * members are nullable.
 */
namespace SolvoRa.Application.Dtos.TipoCoberturaOvinoCorte;

public class TipoCoberturaOvinoCorteDto : BaseReturnDto
{
    #region Propriedades

    [System.Text.Json.Serialization.JsonPropertyName("COD_TIPO_COBERTURA")]
    public int? CodOvCorteTipoCobertura { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NM_TIPO_COBERTURA")]
    public string? NmOvCorteTipoCobertura { get; set; }

    #endregion
}
