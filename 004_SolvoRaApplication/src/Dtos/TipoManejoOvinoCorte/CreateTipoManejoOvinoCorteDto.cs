/*
 * An empty create request that relies only on RequestBase members.
 */
namespace SolvoRa.Application.Dtos.TipoManejoOvinoCorte;

public class CreateTipoManejoOvinoCorteDto : Requests.RequestBase
{
    #region Propriedades

    #endregion
}
