/*
 * Pairs a non-nullable int code with a description and has no JSON attributes.
 */
namespace SolvoRa.Application.Dtos.Tipo;

public class TipoEnderecoDto : BaseDto
{
    #region Propriedades

    public int COD_TIPO_ENDERECO { get; set; }

    public string DSC_TIPO_ENDERECO { get; set; }

    #endregion
}
