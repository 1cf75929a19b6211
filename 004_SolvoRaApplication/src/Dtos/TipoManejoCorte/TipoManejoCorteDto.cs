/*
 * The keys match the property names exactly. NM_TP_MANEJO starts as an empty string, so it is null
 * only if a null is assigned to it.
 */
namespace SolvoRa.Application.Dtos.TipoManejoCorte;

public class TipoManejoCorteDto : BaseReturnDto
{
    #region Propriedades

    [System.Text.Json.Serialization.JsonPropertyName("COD_CORTE_TIPO_MANEJO")]
    public int? COD_CORTE_TIPO_MANEJO { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("COD_TIPO_PAI")]
    public Guid? COD_TIPO_PAI { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NM_TP_MANEJO")]
    public string NM_TP_MANEJO { get; set; } = string.Empty;

    #endregion
}
