/*
 * Adds no members, so a create request carries only what RequestBase defines.
 */
namespace SolvoRa.Application.Dtos.TipoCoberturaCorte;

public class CreateTipoCoberturaCorteDto : Requests.RequestBase
{
    #region Propriedades

    #endregion
}
