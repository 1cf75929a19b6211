/*
 * An update request with no members beyond its create base.
 */
namespace SolvoRa.Application.Dtos.TipoManejoOvinoCorte;

public class UpdateTipoManejoOvinoCorteDto : CreateTipoManejoOvinoCorteDto
{
    #region Propriedades

    #endregion
}
