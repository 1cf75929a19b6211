/*
 * Strongly typed SignalR hub whose methods each rebroadcast their argument to every connected
 * client, the caller included, through the matching ISignalRHub client method. It relays chat
 * text, sync progress, per-item sync progress and message lists. The two repositories come in
 * through dependency injection.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Domain.Entities.Common;
using Microsoft.AspNetCore.SignalR;

namespace SolvoRa.Application.Hubs;

public class SignalRHub : Hub<ISignalRHub>
{
    #region Atributos
    private readonly IRepository<CmsDestinatario> _cmsDestinatario;
    private readonly IRepository<VisitaColuna> _vcRepository;
    #endregion

    #region Construtores
    public SignalRHub(
        IRepository<CmsDestinatario> cmsDestinatario,
        IRepository<VisitaColuna> vcRepository)
    {
        _cmsDestinatario = cmsDestinatario;
        _vcRepository = vcRepository;
    }
    #endregion

    #region Métodos
    public async Task NewMessage(string message)
    {
        await Clients.All.NewMessage(message);
    }

    public async Task GetProgressSync(InfoProgressSync infoProgressSync)
    {
        await Clients.All.GetProgressSync(infoProgressSync);
    }

    /// <summary>
    /// Same relay as GetProgressSync, but for the per-item progress dictionary.
    /// </summary>
    public async Task GetProgressItensSync(InfoSynchronizationDictionary infoSynchronizationDictionary)
    {
        await Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
    public async Task EnviarMensagens(IList<CmsDestinatario> messages)
    {
        await Clients.All.EnviarMensagens(messages);
    }

    /// <summary>
    /// Takes an untyped payload, so clients receive whatever shape the caller sent.
    /// </summary>
    public async Task getMessages(object obj)
    {
        await Clients.All.getMessages(obj);
    }



    #endregion
}
