/*
 * A nullable int code plus a name, with no JSON key attributes.
 */
namespace SolvoRa.Application.Dtos.Tipo;

public class TipoIrrigacaoDto : BaseDto
{
    #region Propriedades

    public int? COD_TIPO_IRRIGACAO { get; set; }

    public string NM_TIPO_IRRIGACAO { get; set; }

    #endregion
}
