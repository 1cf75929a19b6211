/*
 * Reads Cultura entities through the generic repository and maps them with Mapster to
 * CulturaReturnDto lists. The activity-based queries use the repository's Entity set without
 * tracking, match cultures to activity codes through AtividadeCulturas, and order by NmCultura.
 */
using SolvoRa.Application.Dtos.Cultura;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Mapster;

namespace SolvoRa.Application.Services
{
    internal class CulturaService : ICulturaService
    {
        private readonly IRepository<Cultura> _repository;

        public CulturaService(IRepository<Cultura> repository)
        {
            _repository = repository;
        }

        public async Task<List<CulturaReturnDto>> GetAll()
        {
            return (await _repository.GetAll()).Adapt<List<CulturaReturnDto>>();
        }

        public async Task<CulturaReturnDto> GetById(Guid id)
        {
            return (await _repository.GetById(id)).Adapt<CulturaReturnDto>();
        }

        public async Task<List<CulturaReturnDto>> GetByAtividades(IList<Guid> codAtividades)
        {
            // A null list is treated as empty, so nothing matches below and an empty list is
            // returned.
            codAtividades ??= new List<Guid>();

            // Any Guid.Empty in the list gives an empty result even when other ids are valid, e.g.
            // [id1, Guid.Empty] returns [].
            if (codAtividades.Contains(Guid.Empty))
                return new List<CulturaReturnDto>();

            // Every culture is loaded with its activity links and activities, sorted by name, and
            // only then filtered in memory to those linked to a requested activity.
            var culturas = (await _repository.Entity
                .AsNoTracking()
                .Include(x => x.AtividadeCulturas)
                .ThenInclude(ac => ac.CodAtividadeNavigation)
                .OrderBy(x => x.NmCultura)
                .ToListAsync())
                .Where(x => x.AtividadeCulturas.Any(ac => codAtividades.Contains(ac.CodAtividade)))
                .ToList();

            return culturas.Adapt<List<CulturaReturnDto>>();
        }

        public async Task<List<CulturaReturnDto>> GetByAtividadesVolumoso(IList<Guid> codAtividades)
        {
            codAtividades ??= new List<Guid>();

            // Here the filter runs in the query, also loads each activity's Talhaos, and keeps
            // only FlgTipoCultura "A"; there is no Guid.Empty check.
            var culturas = await _repository.Entity
                .AsNoTracking()
                .Include(x => x.AtividadeCulturas)
                .ThenInclude(x => x.CodAtividadeNavigation)
                .ThenInclude(x => x.Talhaos)
                .Where(c => c.AtividadeCulturas.Any(w1 => codAtividades.Contains(w1.CodAtividade)) && c.FlgTipoCultura == "A")
                .OrderBy(o => o.NmCultura)
                .ToListAsync();

            return culturas.Adapt<List<CulturaReturnDto>>();
        }

        public async Task<List<CulturaReturnDto>> GetByAtividade(Guid codAtividade, string tipoCultura)
        {
            // Keeps cultures whose DatExclusao is null and that are linked to codAtividade; a null
            // FlgTipoCultura matches any tipoCultura.
            var culturas = await _repository.Entity
                .AsNoTracking()
                .Where(w =>
                    w.DatExclusao == null &&
                    w.AtividadeCulturas.Any(w1 =>
                        w1.CodAtividade == codAtividade &&
                        (w.FlgTipoCultura == tipoCultura || w.FlgTipoCultura == null)))
                .OrderBy(o => o.NmCultura)
                .ToListAsync();

            return culturas.Adapt<List<CulturaReturnDto>>();
        }
    }
}
