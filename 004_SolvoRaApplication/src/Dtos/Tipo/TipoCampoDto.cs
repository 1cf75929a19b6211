/*
 * A lookup row with an int code, a name and DS_MARCARA; its key names follow the serializer's
 * naming policy.
 */
namespace SolvoRa.Application.Dtos.Tipo;

public class TipoCampoDto : BaseDto
{
    #region Propriedades

    public int COD_TIPO_CAMPO { get; set; }

    public string NM_TIPO_CAMPO { get; set; }

    public string DS_MARCARA { get; set; }

    #endregion
}
