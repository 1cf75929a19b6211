using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Propriedade;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Usuario;
using System.Linq;
using SolvoRa.Domain.Entities.Endereco;
using Mapster;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Application.Dtos.Cultura;
using SolvoRa.Domain.Entities.Atividade;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using System;

namespace SolvoRa.Application.Services
{
	public partial class PropriedadeService : IPropriedadeService
	{
        public async Task<List<ProdutorPropriedadeReturnDto>> GetPropriedadeTecnico(Guid idPropriedade)
        {
            var entity = _propriedadeTecnicoRepository.Entity.Where(x => x.DatExclusao == null && (x.DatTermino == null || x.DatTermino > DateTime.Now));

            if (idPropriedade != Guid.Empty)
            {
                entity = entity.Where(w => w.CodPropriedadeNavigation != null && w.CodPropriedadeNavigation.RowId == idPropriedade);
            }
            return (await entity.AsNoTracking()
                        .Where(y => y.CodPropriedade != null)
                        .Include(x => x.CodPropriedadeNavigation)
                            .ThenInclude(y => y.NumUFNavigation)
                        .Include(x => x.CodPropriedadeNavigation)
                            .ThenInclude(y => y.CodMunicipioNavigation)
                        .Include(x => x.CodProjetoNavigation)
                        .Include(x => x.CodProdutorNavigation)
                        .Include(x => x.CodAtividadeNavigation)
                        .OrderBy<PropriedadeTecnico, string>(x => x.CodPropriedadeNavigation.NmImovel)
                        .ThenBy<PropriedadeTecnico, string>(x => x.CodProdutorNavigation.DscNome)
                        .ThenBy<PropriedadeTecnico, string>(x => x.CodAtividadeNavigation.NmAtividade)
                        .ToListAsync()).Adapt<List<ProdutorPropriedadeReturnDto>>();
        }

        public async Task<bool> Update(Guid id, PropriedadeRequest request)
        {
            try
            {
                if (id != request.RowId)
                {
                    return false;
                }

                var entity = await _repository.Entity.FirstOrDefaultAsync(x => x.RowId == id);

                if (entity is null)
                {
                    return false;
                }
                else
                {
                    await _repository.Update_Create_Delete<PropriedadeRequest, Propriedade>(request);
                }

                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public async Task<Guid> FinalizarVinculo(FinalizarVinculoRequest request)
        {
            var entity = await _propriedadeTecnicoRepository.Entity
                                    .Where(w => w.CodPropriedade == request.codPropriedade && w.DatTermino == null)
                                    .FirstOrDefaultAsync();
            using var transaction = await _repository.Context.Database.BeginTransactionAsync();
            try
            {
                entity.DatSolicitacao = request.datSolicitacao;
                entity.DscMotivo = request.dscMotivo;
                entity.DatAlteracao = BrasiliaTime.Now;

                _propriedadeTecnicoRepository.Update(entity);
                await _propriedadeTecnicoRepository.SaveAsync();

                await transaction.CommitAsync();
            }
            catch (Exception e)
            {
                await transaction.RollbackAsync();
                throw new Exception(e.Message);
            }
            return entity.RowId;

        }

        public async Task<PropriedadeReturnDto> UpdatePropriedade(Guid id, PropriedadeRequest request)
        {
            try
            {
                #region Validar Propriedade para o mesmo Produtor e Técnico
                var produtorCpf = request.PropriedadeUsuarios?.First().Usuario?.NumCpf
                                        ?.Replace(".", "").Replace(".", "").Replace("-", "");
                var usuarioProdutorIds = await _usuarioRepository.Entity
                    .AsNoTracking()
                    .Where(u => u.NumCpf == produtorCpf && u.DatExclusao == null)
                    .Select(u => u.RowId)
                    .ToListAsync();

                // Verificar se produtor já está vinculado a outra propriedade com o mesmo técnico
                if (usuarioProdutorIds.Count > 0 && request.PropriedadeUsuarios != null)
                {
                    var existeOutraPropriedade = await _propriedadeUsuarioRepository.Entity
                                                .AsNoTracking()
                                                .AnyAsync(pu => usuarioProdutorIds.Contains(pu.CodUsuario) &&
                                                pu.CodPropriedade != id && // Usar o ID da propriedade que está sendo atualizada
                                                pu.DatExclusao == null &&
                                                pu.CodPropriedadeNavigation.DatExclusao == null &&
                                                pu.CodPropriedadeNavigation.PropriedadeTecnicos.Any(pt =>
                                                    pt.CodUsuarioTecnico == request.User &&
                                                    pt.CodProdutor != null && usuarioProdutorIds.Contains(pt.CodProdutor.Value) &&
                                                    pt.DatTermino == null
                                                ));

                    if (existeOutraPropriedade)
                    {
                        throw new Exception("Propriedade já cadastrada para esse produtor");
                    }
                }
                #endregion

                // Buscar propriedade existente
                var propriedade = await _repository.GetById(id);

                await UpdatePropriedadebasicas(propriedade, request);

                // Atualizar entidades relacionadas
                await UpdateEntidadesRelacionadas(propriedade, request);

                return await GetById(id);
            }

            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        // Método auxiliar para atualizar entidades relacionadas
        private async Task UpdateEntidadesRelacionadas(
            Propriedade propriedade,
            PropriedadeRequest request)
        {
            // Atualizar áreas
            if (request.PropriedadeAreaAtiva != null)
            {
                await UpdatePropriedadeArea(request.PropriedadeAreaAtiva, request.User);
            }

            // Atualizar culturas secundárias
            if (request.CodCulturaSecundaria != null)
            {
                await UpdateCulturasSecundarias(propriedade, request.CodCulturaSecundaria, request.User);
            }

            await UpdateAtividades(propriedade, request.Atividade, request.User);

            // Atualizar talhões
            if (request.Talhao != null)
            {
                await UpdateTalhoes(request.Talhao, request.User, request.Atividade);
            }
            // Atualizar vínculos usuários
            if (request.PropriedadeUsuarios != null)
            {
                await UpdateUsuarios(propriedade, request.PropriedadeUsuarios, request.User);
            }
        }

        private async Task UpdateUsuarios(
            Propriedade propriedade,
            List<PropriedadeUsuarioReturnDto> usuariosDto,
            Guid userId)
        {
            // Remover usuários não presentes no DTO
            foreach (var usuario in propriedade.PropriedadeUsuarios)
            {
                if (!usuariosDto.Any(u => u.Usuario?.RowId == usuario.CodUsuario))
                {
                    usuario.DatExclusao = BrasiliaTime.Now;
                    usuario.CodUsuarioExclusao = userId;
                    usuario.Ativo = false;
                }
            }
        }

        public async Task UpdateTalhoes(List<TalhaoReturnDto> talhoesDto, Guid userId, Guid atividade)
        {
            #region Em teste Cadastro da area
            using var transaction = await _talhaoCulturaRepository.Context.Database.BeginTransactionAsync();
            try
            {
                var arcadeTalhao = talhoesDto.Select(t => new ArcadeTalhao
                {
                    Nome = t.NmImovel,
                    DataCadastro = t.DatInclusao,
                    CodArcade = t.CodArcade,
                    TalhaoId = t.RowId,
                    AreaTalhao = t.NuArea,
                    PropriedadeId = t.CodPropriedade,
                    CulturasTalhao = t.TalhaoCulturas.Select(tc => new TalhaoCultura
                    {
                        CodTalhao = tc.CodTalhao,
                        CodCultura = tc.CodCultura,
                        DatAtivacao = tc.DatAtivacao,
                        DatInativacao = tc.DatInativacao,
                        NuAreaPlantada = tc.NuAreaPlantada
                    }).ToList()
                }).ToList();
                foreach (var talhaoDto in arcadeTalhao)
                {
                    var talhao = await _propriedadeAtividadeRepository.Context.Set<Talhao>()
                        .FirstOrDefaultAsync(p => p.RowId == talhaoDto.TalhaoId);

                    if (talhao != null)
                    {
                        talhao.NmImovel = talhaoDto.Nome;
                        talhao.DatInclusao = talhaoDto.DataCadastro;
                        talhao.NuArea = talhaoDto.AreaTalhao;
                        talhao.CodArcade = talhaoDto.CodArcade;
                        talhao.CodAtividade = atividade;
                        talhao.CodUsuarioAlteracao = userId;
                        talhao.DatAlteracao = BrasiliaTime.Now;

                        // Remover culturas que não estão presentes na lista do DTO
                        await AtualizarCulturasTalhao(talhao, talhaoDto.CulturasTalhao, userId);
                    }
                    else
                    {
                        // Adicionar Talhao Init
                        talhao = new Talhao
                        {
                            RowId = Guid.NewGuid(),
                            NmImovel = talhaoDto.Nome,
                            DatInclusao = talhaoDto.DataCadastro,
                            NuArea = talhaoDto.AreaTalhao,
                            CodArcade = talhaoDto.CodArcade,
                            CodPropriedade = talhaoDto.PropriedadeId,
                            CodAtividade = atividade
                        };
                        talhao.Geom = null; // Mapear os dados de acordo com a necessidade
                        _talhaoCulturaRepository.Context.Entry(talhao).State = EntityState.Added;
                        _talhaoCulturaRepository.Context.Add(talhao);
                        await _talhaoCulturaRepository.Context.SaveChangesAsync();
                        talhaoDto.TalhaoId = talhao.RowId;
                        // Adicionar Novo Talhão

                        await AtualizarCulturasTalhao(talhao, talhaoDto.CulturasTalhao, userId);

                    }
                }
                await transaction.CommitAsync();
            }
            catch (Exception e)
            {
                await transaction.RollbackAsync();
                new Exception(e.Message);
            }
            #endregion
        }
        private async Task AtualizarCulturasTalhao(Talhao talhao, List<TalhaoCultura> culturasDto, Guid userId)
        {
            if (talhao == null) return;

            // Usar uma transação explícita para evitar a criação de transações implícitas
            using var transaction = await _talhaoCulturaRepository.Context.Database.BeginTransactionAsync();
            try
            {
                // Obter todas as culturas do talhão uma única vez
                var culturasExistentes = await _talhaoCulturaRepository.Context.Set<TalhaoCultura>()
                    .Where(tc => tc.CodTalhao == talhao.RowId)
                    .ToListAsync();

                // Listas para controlar quais culturas devem ser mantidas e adicionadas
                var culturasParaManter = new List<TalhaoCultura>();
                var culturasParaAdicionar = new List<TalhaoCultura>();

                // Processar cada cultura do DTO
                foreach (var culturaDto in culturasDto)
                {
                    var culturaExistente = culturasExistentes.FirstOrDefault(ce => ce.RowId == culturaDto.RowId);

                    if (culturaExistente != null)
                    {
                        // Atualizar cultura existente
                        culturaExistente.CodCultura = culturaDto.CodCultura;
                        culturaExistente.DatAtivacao = culturaDto.DatAtivacao;
                        culturaExistente.DatInativacao = culturaDto.DatInativacao;
                        culturaExistente.NuAreaPlantada = culturaDto.NuAreaPlantada;
                        culturaExistente.CodUsuarioAlteracao = userId;
                        culturaExistente.DatAlteracao = BrasiliaTime.Now;

                        culturasParaManter.Add(culturaExistente);
                    }
                    else
                    {
                        // Adicionar nova cultura
                        var novaCultura = new TalhaoCultura
                        {
                            RowId = Guid.NewGuid(),
                            CodTalhao = talhao.RowId, // Evita ForeignKeyViolation
                            CodCultura = culturaDto.CodCultura,
                            DatAtivacao = culturaDto.DatAtivacao,
                            DatInativacao = culturaDto.DatInativacao,
                            NuAreaPlantada = culturaDto.NuAreaPlantada,
                            CodUsuarioInclusao = userId,
                            DatInclusao = BrasiliaTime.Now
                        };

                        culturasParaAdicionar.Add(novaCultura);
                    }
                }

                // Excluir culturas que não estão mais no DTO
                var culturasParaExcluir = culturasExistentes
                    .Where(ce => !culturasParaManter.Any(cm => cm.RowId == ce.RowId))
                    .ToList();

                // Aplicar as remoções e adições em uma única operação
                if (culturasParaExcluir.Any())
                {
                    _talhaoCulturaRepository.Context.RemoveRange(culturasParaExcluir);
                }

                if (culturasParaAdicionar.Any())
                {
                    await _talhaoCulturaRepository.Context.AddRangeAsync(culturasParaAdicionar);
                }

                // Salvar todas as alterações em uma única chamada
                await _talhaoCulturaRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                new Exception(ex.Message);
            }
        }

        private async Task UpdateAtividades(Propriedade propriedade, Guid atividade, Guid userId)
        {
            using var transaction = await _propriedadeAtividadeRepository.Context.Database.BeginTransactionAsync();
            try
            {
                var entity = await _propriedadeAtividadeRepository.Context.Set<PropriedadeAtividade>()
                                .Include(x => x.CodAtividadeNavigation)
                                .Include(x => x.CodPropriedadeNavigation)
                                .FirstOrDefaultAsync(p => p.CodPropriedade == propriedade.RowId && p.CodAtividade == atividade && p.DatExclusao == null);

                if (entity == null)
                {
                    PropriedadeAtividade novaAtividade;
                    novaAtividade = new PropriedadeAtividade
                    {
                        RowId = Guid.NewGuid(),
                        CodPropriedade = propriedade.RowId,
                        CodAtividade = atividade,
                        CodUsuarioInclusao = userId,
                        DatInclusao = BrasiliaTime.Now,
                        Ativo = true
                    };
                    await _propriedadeAtividadeRepository.Context.AddAsync(novaAtividade);

                    propriedade.PropriedadeAtividades = propriedade.PropriedadeAtividades ?? [];
                    propriedade.PropriedadeAtividades.Add(novaAtividade);

                }
                else
                {
                    // Atualizar atividade existente
                    entity.CodAtividade = atividade;
                    entity.CodUsuarioAlteracao = userId;
                    entity.DatAlteracao = BrasiliaTime.Now;

                    _propriedadeAtividadeRepository.Context.Update(entity);
                }


                await _propriedadeAtividadeRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
        }

        private async Task UpdateCulturasSecundarias(
            Propriedade propriedade,
            List<Guid> culturaIds,
            Guid userId)
        {

        }
    }
}
