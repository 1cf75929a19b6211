/*
 * A lookup row of an int code and a name, with no JSON attributes.
 */
namespace SolvoRa.Application.Dtos.Tipo;

public class TipoColunaDto : BaseDto
{
    #region Propriedades

    public int CD_TIPO_COLUNA { get; set; }

    public string NM_TIPO_COLUNA { get; set; }

    #endregion
}
