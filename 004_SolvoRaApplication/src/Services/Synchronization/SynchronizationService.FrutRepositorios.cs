/*
 * Holds readonly repositories that this part of SynchronizationService adds for the Frut entities,
 * Talhao and TipoIrrigacao. The shown section methods read their repositories without tracking and
 * write through each repository's Context, so each repository's changes are committed by its own
 * SaveChangesAsync.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.AspNetCore.SignalR;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        /// <summary>
        /// All repositories share the sync flow; the Save calls go through each repository's
        /// Context.
        /// </summary>
        private readonly IRepository<FrutControlePraga> _frutControlePragaRepository;
        private readonly IRepository<FrutIrrigacao> _frutIrrigacaoRepository;
        private readonly IRepository<FrutMetodoControlePraga> _frutMetodoControlePragaRepository;
        private readonly IRepository<FrutMetodo> _frutMetodoRepository;
        private readonly IRepository<FrutOperacaoAdubacao> _frutOperacaoAdubacaoRepository;
        private readonly IRepository<FrutPoda> _frutPodaRepository;
        private readonly IRepository<FrutTipoPoda> _frutTipoPodaRepository;
        /// <summary>
        /// Also read by the field-movement sections, which look up a Talhao by CodTalhao to swap
        /// CodTalhaoInt for the local RowId; an unmatched code keeps the mapped value.
        /// </summary>
        private readonly IRepository<Domain.Entities.Talhao.Talhao> _talhaoRepository;
        private readonly IRepository<TipoIrrigacao> _tipoIrrigacaoRepository;
    }
}
