/*
 * Declares the asynchronous hub calls for pushing plain messages, overall and per-item
 * synchronization progress, and message-center recipient lists.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Domain.Entities.CentralMensagens;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Hubs
{
    public interface ISignalRHub
    {
        Task NewMessage(string message);
        Task GetProgressSync(InfoProgressSync infoProgressSync);
        Task GetProgressItensSync(InfoSynchronizationDictionary infoSynchronizationDictionary);
        Task EnviarMensagens(IList<CmsDestinatario> messages);
        Task getMessages(object obj);
    }
}
