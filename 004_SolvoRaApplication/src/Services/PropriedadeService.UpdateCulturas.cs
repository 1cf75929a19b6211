/*
 * Replaces the secondary cultures linked to a property. It soft-deletes every active link, adds
 * one new link per given culture id, and writes both steps through the repository's shared context
 * inside one database transaction.
 */
using SolvoRa.Application.Dtos.Cultura;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace SolvoRa.Application.Services
{
    public partial class PropriedadeService : IPropriedadeService
    {
        public async Task UpdatePropriedadeCulturasAsync(SolvoRa.Domain.Entities.Propriedade.Propriedade propriedade, Guid userId, List<Guid> culturaIds)
        {
            // Inicia uma transação manual
            using var transaction = await _propriedadeCulturaSecundariaRepository.Context.Database.BeginTransactionAsync();
            try
            {
                // 1. Remove (Soft delete) todas as culturas atuais da propriedade
                var atuais = await _propriedadeCulturaSecundariaRepository.Context.Set<PropriedadeCulturaSecundaria>()
                    .Where(p => p.CodPropriedade == propriedade.RowId && p.DatExclusao == null)
                    .ToListAsync();
                foreach (var pcs in atuais)
                {
                    // Read once per row so that this row's deletion and alteration times are
                    // equal.
                    var agora = BrasiliaTime.Now;
                    pcs.DatExclusao = agora;
                    pcs.DatAlteracao = agora;
                    pcs.CodUsuarioExclusao = userId;
                    pcs.Ativo = false;

                    _propriedadeCulturaSecundariaRepository.Context.Update(pcs);
                }

                // 2. Adiciona as novas culturas na relação
                var novas = culturaIds.Select(cId => new PropriedadeCulturaSecundaria
                {
                    RowId = Guid.NewGuid(),
                    CodCultura = cId,
                    CodPropriedade = propriedade.RowId,
                    CodUsuarioInclusao = userId,
                    DatInclusao = BrasiliaTime.Now,
                    Ativo = true
                });

                foreach (var nova in novas)
                    _propriedadeCulturaSecundariaRepository.Context.Add(nova);

                // A single save sends both the soft deletes and the inserts.
                await _propriedadeCulturaSecundariaRepository.Context.SaveChangesAsync();

                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                // Callers receive a plain Exception that carries only the original message.
                throw new Exception(ex.Message);
            }
        }
    }
}
