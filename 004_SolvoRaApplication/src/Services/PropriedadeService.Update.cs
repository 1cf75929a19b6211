/*
 * Covers the edit side of properties: listing active technician links, replacing a property,
 * closing a technician link, and a step-by-step update of a property and its related rows.
 * UpdatePropriedade first rejects a producer who already has another property with the same
 * technician. It then writes the basic fields, and after that runs each related-entity helper in
 * turn. Several helpers open and commit their own transaction, so a failure in a later step leaves
 * the earlier steps saved. Exceptions are mostly rethrown as a plain Exception that carries only
 * the original message.
 */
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
            // A link counts as active when it has no deletion date and either no end date or an
            // end date still in the future.
            var entity = _propriedadeTecnicoRepository.Entity.Where(x => x.DatExclusao == null && (x.DatTermino == null || x.DatTermino > DateTime.Now));

            // Guid.Empty disables the property filter, so the active links of every property are
            // returned.
            if (idPropriedade != Guid.Empty)
            {
                entity = entity.Where(w => w.CodPropriedadeNavigation != null && w.CodPropriedadeNavigation.RowId == idPropriedade);
            }
            // The query runs untracked and sorts by property name, then producer name, then
            // activity name before Mapster maps each row to the DTO.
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

        /// <summary>
        /// Returns false when the route id differs from the body RowId or no property has that id.
        /// Otherwise it hands the whole request to the repository's Update_Create_Delete and
        /// returns true.
        /// </summary>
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
                // Only the message survives; the exception type and stack trace are dropped.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Picks the first link of the property that has no end date and records the request date
        /// and the reason on it. DatTermino itself is not set here.
        /// </summary>
        public async Task<Guid> FinalizarVinculo(FinalizarVinculoRequest request)
        {
            var entity = await _propriedadeTecnicoRepository.Entity
                                    .Where(w => w.CodPropriedade == request.codPropriedade && w.DatTermino == null)
                                    .FirstOrDefaultAsync();
            using var transaction = await _repository.Context.Database.BeginTransactionAsync();
            try
            {
                // If no open link exists, entity is null and this line throws inside the try, so
                // the transaction rolls back and the message is rethrown.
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
            // Returns the RowId of the link that was edited.
            return entity.RowId;

        }

        public async Task<PropriedadeReturnDto> UpdatePropriedade(Guid id, PropriedadeRequest request)
        {
            try
            {
                #region Validar Propriedade para o mesmo Produtor e Técnico
                // The producer is taken from the first user in the request, and dots and dashes
                // are stripped, so "123.456.789-00" becomes "12345678900". A non-null but empty
                // list makes First throw, and the outer catch rethrows that.
                var produtorCpf = request.PropriedadeUsuarios?.First().Usuario?.NumCpf
                                        ?.Replace(".", "").Replace(".", "").Replace("-", "");
                // Several non-deleted users can share one CPF, so every matching id is collected.
                var usuarioProdutorIds = await _usuarioRepository.Entity
                    .AsNoTracking()
                    .Where(u => u.NumCpf == produtorCpf && u.DatExclusao == null)
                    .Select(u => u.RowId)
                    .ToListAsync();

                // Verificar se produtor já está vinculado a outra propriedade com o mesmo técnico
                if (!string.IsNullOrEmpty(produtorCpf) && usuarioProdutorIds.Count > 0 && request.PropriedadeUsuarios != null)
                {
                    // Looks for another non-deleted property linked to one of these users where
                    // the requesting user (request.User) is the technician on an open link for
                    // that same producer. For example, technician T editing property P fails if
                    // the producer also has property Q with an open link to T.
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

                // The basic fields go first, so an invalid phone throws before any related row is
                // touched.
                await UpdatePropriedadebasicas(propriedade, request);

                // Atualizar entidades relacionadas
                await UpdateEntidadesRelacionadas(propriedade, request);

                // Reloads the property so the result reflects every saved change.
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
                // The area is committed in its own transaction before the remaining helpers run.
                await UpdatePropriedadeArea(request.PropriedadeAreaAtiva, request.User);
            }

            // Atualizar culturas secundárias
            if (request.CodCulturaSecundaria != null)
            {
                await UpdateCulturasSecundarias(propriedade, request.CodCulturaSecundaria, request.User);
            }

            // Guid.Empty means no main activity was chosen (as in Create), so the activity rows stay as they are.
            if (request.Atividade != Guid.Empty)
            {
                await UpdateAtividades(propriedade, request.Atividade, request.User);
            }

            // Atualizar talhões
            if (request.Talhao != null)
            {
                // Plots are updated against the request's activity id, not against the property.
                await AtualizarTalhoesAsync(request.Atividade, request.Talhao, request.User);
            }
            // Atualizar vínculos usuários
            if (request.PropriedadeUsuarios != null)
            {
                await UpdateUsuarios(propriedade, request.PropriedadeUsuarios, request.User);
            }
        }

        /// <summary>
        /// Only soft-deletes links whose user is absent from the DTO, matching DTO Usuario.RowId to
        /// CodUsuario; it never adds links. Links already deleted keep their original deletion
        /// data.
        /// </summary>
        private async Task UpdateUsuarios(
            Propriedade propriedade,
            List<PropriedadeUsuarioReturnDto> usuariosDto,
            Guid userId)
        {
            // Remover usuários não presentes no DTO
            foreach (var usuario in propriedade.PropriedadeUsuarios)
            {
                if (usuario.DatExclusao == null && !usuariosDto.Any(u => u.Usuario?.RowId == usuario.CodUsuario))
                {
                    usuario.DatExclusao = BrasiliaTime.Now;
                    usuario.CodUsuarioExclusao = userId;
                    usuario.Ativo = false;
                }
            }

            // Saves every change the context is tracking, including the soft deletions above.
            await _propriedadeUsuarioRepository.Context.SaveChangesAsync();
        }

        /// <summary>
        /// Keeps one active activity row per call. Among the property's non-deleted rows, it
        /// prefers the one already holding the chosen activity, then the most recently altered. For
        /// example, given row A with another activity and row B with the chosen one, B is picked
        /// and only its audit fields change. With no row, it inserts a new one.
        /// </summary>
        private async Task UpdateAtividades(Propriedade propriedade, Guid atividade, Guid userId)
        {
            using var transaction = await _propriedadeAtividadeRepository.Context.Database.BeginTransactionAsync();
            try
            {
                var entity = await _propriedadeAtividadeRepository.Context.Set<PropriedadeAtividade>()
                                .Include(x => x.CodAtividadeNavigation)
                                .Include(x => x.CodPropriedadeNavigation)
                                .OrderByDescending(p => p.CodAtividade == atividade).ThenByDescending(p => p.DatAlteracao)
                                .FirstOrDefaultAsync(p => p.CodPropriedade == propriedade.RowId && p.DatExclusao == null);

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

                    // Guards against a null collection so the new row can be attached to the
                    // in-memory property.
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


                // The save happens inside the transaction, so both the insert path and the update
                // path are committed or rolled back together.
                await _propriedadeAtividadeRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Thin wrapper that only reorders the arguments for UpdatePropriedadeCulturasAsync.
        /// </summary>
        private async Task UpdateCulturasSecundarias(
            Propriedade propriedade,
            List<Guid> culturaIds,
            Guid userId)
        {
            await UpdatePropriedadeCulturasAsync(propriedade, userId, culturaIds);
        }
    }
}
