/*
 * The code is nullable here, so a row may carry only the description.
 */
namespace SolvoRa.Application.Dtos.Tipo;

public class TipoFatorSwotDto : BaseDto
{
    #region Propriedades

    public int? COD_TIPO_FATOR_SWOT { get; set; }

    public string DSC_TIPO_FATOR_SWOT { get; set; }

    #endregion
}
