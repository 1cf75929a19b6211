/*
 * Declares the service's read-only repository fields for the Pisci entity types and for
 * properties; since they are readonly, each can be set only by a constructor or an initializer,
 * and stays fixed for the service's lifetime.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.AspNetCore.SignalR;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : Interfaces.Services.ISynchronizationService
{
    /// <summary>
    /// None of these fields is set here, so a field left unset by a constructor stays null.
    /// </summary>
    private readonly IRepository<PisciDespesca> _pisciDespescaRepository;
    private readonly IRepository<PisciEspecie> _pisciEspecieRepository;
    private readonly IRepository<PisciLote> _pisciLoteRepository;
    private readonly IRepository<PisciProdutoComercializacao> _pisciProdutoComercializacaoRepository;
    private readonly IRepository<PisciSistemaProd> _pisciSistemaProdRepository;
    /// <summary>
    /// Used only to turn a batch's incoming property code into the local property RowId.
    /// </summary>
    private readonly IRepository<Domain.Entities.Propriedade.Propriedade> _propriedadeRepository;
  
}
