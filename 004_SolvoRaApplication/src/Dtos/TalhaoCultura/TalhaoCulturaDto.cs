/*
 * Adds no members and serializes only what BaseReturnDto defines.
 */
namespace SolvoRa.Application.Dtos.TalhaoCultura;

public class TalhaoCulturaDto : BaseReturnDto
{
    #region Propriedades
    #endregion
}
