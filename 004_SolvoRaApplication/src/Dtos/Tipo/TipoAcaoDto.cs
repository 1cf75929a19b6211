/*
 * Has no JSON attributes, so key names follow the serializer's configured naming policy.
 */
namespace SolvoRa.Application.Dtos.Tipo;

public class TipoAcaoDto : BaseDto
{
    #region Propriedades

    public int? COD_TIPO_ACAO { get; set; }

    public Guid? COD_PROPRIEDADE { get; set; }

    public string DSC_TIPO_ACAO { get; set; }

    #endregion
}
