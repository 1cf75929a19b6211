/*
 * An empty create request whose members all come from RequestBase.
 */
namespace SolvoRa.Application.Dtos.TipoCoberturaOvinoCorte;

public class CreateTipoCoberturaOvinoCorteDto : Requests.RequestBase
{
    #region Propriedades

    #endregion
}
