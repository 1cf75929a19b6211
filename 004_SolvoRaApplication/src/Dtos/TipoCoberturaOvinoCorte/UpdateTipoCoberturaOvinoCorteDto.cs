/*
 * An update request identical to the create request it inherits from.
 */
namespace SolvoRa.Application.Dtos.TipoCoberturaOvinoCorte;

public class UpdateTipoCoberturaOvinoCorteDto : CreateTipoCoberturaOvinoCorteDto
{
    #region Propriedades

    #endregion
}
