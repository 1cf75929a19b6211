/*
 * Binds the same three JSON keys as TipoManejoCorteDto under different property names. Unlike that
 * type, NmTpManejo has no initializer and starts as null.
 */
namespace SolvoRa.Application.Dtos.TipoManejoOvinoCorte;

public class TipoManejoOvinoCorteDto : BaseReturnDto
{
    #region Propriedades

    [System.Text.Json.Serialization.JsonPropertyName("COD_CORTE_TIPO_MANEJO")]
    public int? CodOvCorteTipoManejo { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("COD_TIPO_PAI")]
    public Guid? CodOvCorteTipoManejoPai { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NM_TP_MANEJO")]
    public string? NmTpManejo { get; set; }

    #endregion
}
