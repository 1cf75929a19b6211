/*
 * Declares four async queries that each return a list of StatisticCardDto; the first two take no
 * arguments, the last two take a rowIdPropriedade.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Hubs;
using Microsoft.AspNetCore.SignalR;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IStatisticCardService
    {

        Task<List<StatisticCardDto>> GetStatisticCard1();
        Task<List<StatisticCardDto>> GetStatisticCard2();

        /// <summary>
        /// The caller passes a strongly typed SignalR hub context, through which an implementation
        /// can send messages to connected clients.
        /// </summary>
        Task<List<StatisticCardDto>> GetStatisticCard3(Guid rowIdPropriedade, IHubContext<SignalRHub, ISignalRHub> hubContext);

        Task<List<StatisticCardDto>> GetStatisticCard4(Guid rowIdPropriedade);

    }
}
