/*
 * Inherits every member from the create request and adds none.
 */
namespace SolvoRa.Application.Dtos.TipoCoberturaCorte;

public class UpdateTipoCoberturaCorteDto : CreateTipoCoberturaCorteDto
{
    #region Propriedades

    #endregion
}
