/*
 * Declares no members beyond those of RequestBase.
 */
namespace SolvoRa.Application.Dtos.TipoManejoCorte;

public class CreateTipoManejoCorteDto : Requests.RequestBase
{
    #region Propriedades

    #endregion
}
