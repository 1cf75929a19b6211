/*
 * The return counterpart of TipoForrageiraDto, with explicit System.Text.Json keys. FlgPerene has
 * no converter and is not nullable, so a missing key yields false.
 */
namespace SolvoRa.Application.Dtos.Tipo;

public class TipoForrageiraReturnDto : BaseReturnDto
{
    #region Propriedades

    [System.Text.Json.Serialization.JsonPropertyName("COD_TIPO_FORRAGEIRA")]
    public int? CodTipoForrageira { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NM_FORRAGEIRA")]
    public string? NmForrageira { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("FLG_PERENE")]
    public bool FlgPerene { get; set; }

    #endregion
}
