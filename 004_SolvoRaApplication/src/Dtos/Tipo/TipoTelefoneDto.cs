/*
 * A non-nullable int code and a description, with no JSON attributes.
 */
namespace SolvoRa.Application.Dtos.Tipo;

public class TipoTelefoneDto : BaseDto
{
    #region Propriedades

    public int COD_TIPO_TELEFONE { get; set; }

    public string DSC_TIPO_TELEFONE { get; set; }

    #endregion
}
