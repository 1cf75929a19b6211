/*
 * Inherits the create request unchanged and adds no members.
 */
namespace SolvoRa.Application.Dtos.TipoManejoCorte;

public class UpdateTipoManejoCorteDto : CreateTipoManejoCorteDto
{
    #region Propriedades

    #endregion
}
