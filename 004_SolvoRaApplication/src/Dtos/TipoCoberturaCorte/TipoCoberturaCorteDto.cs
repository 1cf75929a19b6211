/*
 * Maps COD_TIPO_COBERTURA and NM_TIPO_COBERTURA onto differently named properties. The ovine
 * variant uses the same two keys.
 */
namespace SolvoRa.Application.Dtos.TipoCoberturaCorte;

public class TipoCoberturaCorteDto : BaseReturnDto
{
    #region Propriedades

    [System.Text.Json.Serialization.JsonPropertyName("COD_TIPO_COBERTURA")]
    public int? CodCorteTipoCobertura { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NM_TIPO_COBERTURA")]
    public string? NmCorteTipoCobertura { get; set; }

    #endregion
}
