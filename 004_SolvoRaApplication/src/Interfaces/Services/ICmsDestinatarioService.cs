/*
 * Returns the CmsDestinatarioDto messages for a property Guid and marks one message read by its
 * own Guid.
 */
using SolvoRa.Application.Dtos.CmsDestinatario;

namespace SolvoRa.Application.Interfaces.Services;

public interface ICmsDestinatarioService
{
    Task<List<CmsDestinatarioDto>> GetMensagens(Guid propriedadeId);
    Task LerMensagem(Guid idCmsDestinatario);
}
