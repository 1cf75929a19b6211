/*
 * Updates a plot, its crop rows and its situation history inside one database transaction, calling
 * SaveChangesAsync on the plot repository's context once, just before the commit. Crop rows are
 * reconciled with the DTO list by RowId. Existing rows that are missing from the list are
 * soft-deleted by setting DatExclusao, matching rows are overwritten, and entries that match no
 * row become new rows. The history row without DatExclusao is treated as current: a changed
 * situation closes it and adds a new row, while an unchanged situation only moves its date.
 */
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services;

public partial class TalhaoService : ITalhaoService
{
    public async Task<UpdateTalhaoDto> AtualizarTalhaoAsync(Guid id, UpdateTalhaoDto dto, Guid userId)
    {
        // Every step until CommitAsync is undone by the rollback in the catch if anything throws.
        using var transaction = await _talhaoRepository.Context.Database.BeginTransactionAsync();
        try
        {
            // Atualizar dados do talhão
            var talhao = await _talhaoRepository.Entity
                .FirstOrDefaultAsync(t => t.RowId == id);
            
            // A missing plot throws KeyNotFoundException, but the catch wraps it again, so callers
            // receive a plain Exception with the same message.
            if (talhao == null)
                throw new KeyNotFoundException("Talhão não encontrado");

            talhao.DescNomeTalhao = dto.DESC_NOME_TALHAO;
            talhao.UltNumHectares = dto.QTD_TALHAO_HECTARES;
            talhao.UltNumHaCalculado = dto.QTD_TALHAO_HECTARES_CALCULADO;
            // The entity stores the active flag as an integer: true becomes 1 and false becomes 0.
            talhao.FlgObjetoAtivo = dto.FLG_OBJETO_ATIVO ? 1 : 0;
            talhao.UltDatAlteracao = BrasiliaTime.Now;
            talhao.UltCodUsuarioAlteracao = userId;
            
            _talhaoRepository.Update(talhao);

            // Atualizar culturas
            // Primeiro, marcar como excluídos os registros existentes que não estão na lista de atualização
            var existingCulturas = await _talhaoCulturaRepository.Entity
                .Where(tc => tc.CodTalhao == id && tc.DatExclusao == null)
                .ToListAsync();

            // These are the crop ids the caller keeps. Example: stored crops A and B with a DTO
            // listing B and C gives A a DatExclusao, overwrites B, and creates C.
            var culturasIds = dto.TalhoesCulturas.Select(tc => tc.RowId).ToList();
            
            foreach (var existing in existingCulturas)
            {
                if (!culturasIds.Contains(existing.RowId))
                {
                    // This is a soft delete: the row stays in the table and carries the exclusion
                    // date and user.
                    existing.DatExclusao = BrasiliaTime.Now;
                    existing.CodUsuarioExclusao = userId;
                    _talhaoCulturaRepository.Update(existing);
                }
            }

            // Atualizar ou criar registros de cultura
            foreach (var culturaDto in dto.TalhoesCulturas)
            {
                // Crops soft-deleted just above are still in existingCulturas, but they cannot
                // match here because their ids were not in the DTO list.
                var existingCultura = existingCulturas.FirstOrDefault(tc => tc.RowId == culturaDto.RowId);
                
                if (existingCultura != null)
                {
                    // Atualizar registro existente
                    existingCultura.CodCulturaAgricola = culturaDto.COD_CULTURA_AGRICOLA;
                    existingCultura.CodVariedadeGenetica = culturaDto.COD_VARIEDADE_GENETICA_CULTURA;
                    existingCultura.QtdProdutiva = culturaDto.QTD_PRODUTIVA;
                    existingCultura.QtdExpectativaProdutiva = culturaDto.QTD_EXPECTATIVA_PRODUTIVA;
                    existingCultura.NumHaCultura = culturaDto.NUM_HECTARES_CULTURA;
                    existingCultura.DatPlantioCultura = culturaDto.DAT_PLANTIO_CULTURA;
                    existingCultura.DatExpectativaColheita = culturaDto.DAT_EXPECTATIVA_COLHEITA;
                    existingCultura.DatColheitaCultura = culturaDto.DAT_COLHEITA_CULTURA;
                    
                    _talhaoCulturaRepository.Update(existingCultura);
                }
                else
                {
                    // Criar novo registro
                    var novaCultura = new TalhaoCultura
                    {
                        RowId = Guid.NewGuid(),
                        CodTalhao = id,
                        CodCulturaAgricola = culturaDto.COD_CULTURA_AGRICOLA,
                        CodVariedadeGenetica = culturaDto.COD_VARIEDADE_GENETICA_CULTURA,
                        QtdProdutiva = culturaDto.QTD_PRODUTIVA,
                        QtdExpectativaProdutiva = culturaDto.QTD_EXPECTATIVA_PRODUTIVA,
                        NumHaCultura = culturaDto.NUM_HECTARES_CULTURA,
                        DatPlantioCultura = culturaDto.DAT_PLANTIO_CULTURA,
                        DatExpectativaColheita = culturaDto.DAT_EXPECTATIVA_COLHEITA,
                        DatColheitaCultura = culturaDto.DAT_COLHEITA_CULTURA,
                        DatCriacao = BrasiliaTime.Now,
                        CodUsuarioCriacao = userId
                    };
                    
                    // The new row gets a fresh Guid instead of the DTO's RowId, and that id is not
                    // copied back into the returned DTO.
                    await _talhaoCulturaRepository.AddAsync(novaCultura);
                }
            }

            // Atualizar histórico
            if (dto.SITUACAO_TALHAO != dto.SITUACAO_TALHAO_ORIGINAL)
            {
                // Marcar histórico atual como excluído
                var historicoAtivo = await _hisTalhaoRepository.Entity
                    .Where(h => h.CodTalhao == id && h.DatExclusao == null)
                    .FirstOrDefaultAsync();
                
                // The situation changed, so the current history row is closed when one exists; the
                // new row below is added either way.
                if (historicoAtivo != null)
                {
                    historicoAtivo.DatExclusao = BrasiliaTime.Now;
                    historicoAtivo.CodUsuarioExclusao = userId;
                    _hisTalhaoRepository.Update(historicoAtivo);
                }
                
                // Criar novo registro no histórico
                var novoHistorico = new HisTalhao
                {
                    CodTalhao = id,
                    NumSequencia = dto.NUM_ORDEM_SEQUENCIA_SITUACAO,
                    FlgSituacaoTalhao = dto.SITUACAO_TALHAO,
                    DatSituacaoTalhao = dto.DAT_SITUACAO_TALHAO,
                    DatCriacao = BrasiliaTime.Now,
                    CodUsuarioCriacao = userId
                };
                
                // NumSequencia is taken from the DTO as given and is not computed from the
                // existing history.
                await _hisTalhaoRepository.AddAsync(novoHistorico);
            }
            else
            {
                // Atualizar histórico existente
                var historicoExistente = await _hisTalhaoRepository.Entity
                    .Where(h => h.CodTalhao == id && h.DatExclusao == null)
                    .FirstOrDefaultAsync();
                
                // The situation is unchanged, so only the date and audit fields of the current row
                // change; when there is no current row, no history is written at all.
                if (historicoExistente != null)
                {
                    historicoExistente.DatSituacaoTalhao = dto.DAT_SITUACAO_TALHAO;
                    historicoExistente.DatAlteracao = BrasiliaTime.Now;
                    historicoExistente.CodUsuarioAlteracao = userId;
                    
                    _hisTalhaoRepository.Update(historicoExistente);
                }
            }

            // The save goes through the plot repository's context, and the commit that follows
            // makes the transaction's writes permanent.
            await _talhaoRepository.Context.SaveChangesAsync();
            await transaction.CommitAsync();

            // The method returns the input DTO as received, not values reloaded from the database.
            return dto;
        }
        catch (Exception ex)
        {
            // The transaction is rolled back and the error is rethrown as a plain Exception
            // holding only the message, so the original type and stack trace are lost.
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
    }

}
