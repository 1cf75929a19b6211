/*
 * Implements IOvCorteMovimentacaoAnimalService: the constructor takes four repositories, and
 * GetEvolucaoRebanho builds a list of OvCorteAnimalMovimentacao and returns it mapped through
 * Mapster.
 */
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Mapster;

namespace SolvoRa.Application.Services
{
    internal class OvCorteMovimentacaoAnimalService : IOvCorteMovimentacaoAnimalService
    {
        private readonly IRepository<OvCorteAnimalMovimentacao> _repository;
        private readonly IRepository<SolvoRa.Domain.Entities.Propriedade.Propriedade> _propriedadeRepository;
        private readonly IRepository<Domain.Entities.Common.Visita> _visitaRepository;
        private readonly IRepository<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteLote> _corteLoteRepository;
        /// <summary>
        /// Each repository is stored exactly as passed in, with no null check.
        /// </summary>
        public OvCorteMovimentacaoAnimalService(IRepository<OvCorteAnimalMovimentacao> repository, IRepository<SolvoRa.Domain.Entities.Propriedade.Propriedade> propriedadeRepository, IRepository<Domain.Entities.Common.Visita> visitaRepository, IRepository<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteLote> corteLoteRepository)
        {
            _repository = repository;
            _propriedadeRepository = propriedadeRepository;
            _visitaRepository = visitaRepository;
            _corteLoteRepository = corteLoteRepository;
        }

        /// <summary>
        /// Returns an empty list for any propriedadeId, since nothing is added to movimentacoes
        /// before it is mapped.
        /// </summary>
        public async Task<List<OvCorteAnimalMovimentacao>> GetEvolucaoRebanho(Guid propriedadeId)
        {
            var movimentacoes = new List<OvCorteAnimalMovimentacao>();
            // Awaiting an already completed task keeps the async signature without any real
            // asynchronous work.
            await Task.CompletedTask;
            // Adapt maps the list to a list of the same element type, so callers receive zero
            // elements.
            return movimentacoes.Adapt<List<OvCorteAnimalMovimentacao>>();
        }
    }
}
