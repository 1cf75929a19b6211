/*
 * A code and description pair with a non-nullable int code and no JSON attributes.
 */
namespace SolvoRa.Application.Dtos.Tipo;

public class TipoFuncaoDto : BaseDto
{
    #region Propriedades

    public int CD_TIPO_FUNCAO { get; set; }

    public string DS_TIPO_FUNCAO { get; set; }

    #endregion
}
