/*
 * A create request that carries only DSC_TIPO_ACAO, a non-nullable string bound by its JSON key.
 */
namespace SolvoRa.Application.Dtos.Tipo;

public class CreateTipoAcaoDto : Requests.RequestBase
{
    #region Propriedades

    [System.Text.Json.Serialization.JsonPropertyName("DSC_TIPO_ACAO")]
    public string DSC_TIPO_ACAO { get; set; }

    #endregion
}
