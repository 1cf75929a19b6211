/*
 * An empty return type that exposes only the members BaseReturnDto defines.
 */
namespace SolvoRa.Application.Dtos.Usuario;

public class UsuarioReturnGridDto : BaseReturnDto
{
    #region Propriedades

    #endregion
}
