/*
 * Serves read-only queries for products, product groups and active principles, loading entities
 * through generic repositories and mapping them to return DTOs with Mapster. Group and principle
 * lookups call the repository's GetAll and GetById directly. Product queries build EF Core queries
 * on the repository's Entity set so they can skip rows with DatExclusao set and eager-load related
 * navigations. No changes are saved.
 */
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using Microsoft.EntityFrameworkCore;
using Mapster;
using SolvoRa.Application.Dtos.Produtos;
using SolvoRa.Domain.Entities.Produtos;
using System;


namespace SolvoRa.Application.Services
{
    public class ProdutosService : IProdutosService
    {
        private readonly IRepository<Produto> _repository;
        private readonly IRepository<GrupoProdutos> _grupoProdutosRepository;
        private readonly IRepository<PrincipioAtivo> _principioAtivoRepository;

        public ProdutosService(IRepository<Produto> repository, IRepository<GrupoProdutos> grupoProdutosRepository, IRepository<PrincipioAtivo> principioAtivoRepository)
        {
            _repository = repository;
            _grupoProdutosRepository = grupoProdutosRepository;
            _principioAtivoRepository = principioAtivoRepository;
        }

        public async Task<List<GrupoProdutosReturnDto>> GetAllGrupoProdutos()
        {
            return (await _grupoProdutosRepository.GetAll()).Adapt<List<GrupoProdutosReturnDto>>();
        }

        public async Task<List<PrincipioAtivoReturnDto>> GetAllPrincipioAtivo()
        {
            return (await _principioAtivoRepository.GetAll()).Adapt<List<PrincipioAtivoReturnDto>>();
        }

        public async Task<List<ProdutoReturnDto>> GetAllProduto()
        {
            return (await _repository.GetAll()).Adapt<List<ProdutoReturnDto>>();
        }

        public async Task<GrupoProdutosReturnDto> GetByIdGrupoProdutos(Guid id)
        {
            return (await _grupoProdutosRepository.GetById(id)).Adapt<GrupoProdutosReturnDto>();
        }

        public async Task<PrincipioAtivoReturnDto> GetByIdPrincipioAtivo(Guid id)
        {
            return (await _principioAtivoRepository.GetById(id)).Adapt<PrincipioAtivoReturnDto>();
        }

        public async Task<ProdutoReturnDto> GetByIdProduto(Guid id)
        {
            // Untracked query that loads both navigations, drops soft-deleted rows, then matches
            // RowId; when nothing matches, FirstOrDefaultAsync yields null, and that null is what
            // gets adapted.
            return (await _repository.Entity
                .AsNoTracking()
                .Include(x => x.CodGrupoProdutosNavigation)
                .Include(x => x.CodPrincipioAtivoNavigation)
                .Where(x => x.DatExclusao == null)
                .FirstOrDefaultAsync(x => x.RowId == id)).Adapt<ProdutoReturnDto>();
        }

        public async Task<List<ProdutosDto>> GetProdutos()
        {
            // Loads every product whose DatExclusao is null, including its group navigation so the
            // loop below can read the group name without another query.
            var grupoProdutos = await _repository.Entity
                .AsNoTracking()
                .Include(x => x.CodGrupoProdutosNavigation)
                .Where(c => c.DatExclusao == null)
                .ToListAsync();
            foreach (var item in grupoProdutos)
            {
                // Copies the group name onto the entity so the mapping to ProdutosDto carries it;
                // the entities are untracked, so this change stays in memory.
                item.NM_GRUPO_PRODUTO = item.CodGrupoProdutosNavigation.NmGrupoProdutos;
            }
            return grupoProdutos.Adapt<List<ProdutosDto>>();
        }
    }
}
