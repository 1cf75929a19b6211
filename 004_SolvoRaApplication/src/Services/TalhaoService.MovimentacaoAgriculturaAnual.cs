/*
 * Updates an annual-agriculture movimentacao and its talhao inside one database transaction. It
 * sets the activation date on the movimentacao, optionally hands a deactivation date to
 * AtualizarDesativacaoAgriculturaAnual, saves, then copies the activation date onto the talhao.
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
    public async Task<GardatixMovimentacaoTalhaoDto> UpdateMovimentacaoTalhaoAgriculturaAnual(GardatixMovimentacaoTalhaoDto dto, Guid userId)
    {
        using var transaction = await _movimentacaoTalhaoRepository.Context.Database.BeginTransactionAsync();
        try
        {

            var movimentacao = await _movimentacaoTalhaoRepository.GetById(dto.COD_ATIVACAO.Value)
                ?? throw new KeyNotFoundException("Movimentação não encontrada");

            // Only the date part is kept, so a value at 14:30 becomes midnight of that day.
            movimentacao.DatMovimentacao = dto.DAT_ATIVACAO.Value.Date;
            movimentacao.DatAlteracao = BrasiliaTime.Now;
            movimentacao.CodUsuarioAlteracao = userId;
            _movimentacaoTalhaoRepository.Update(movimentacao);

            if (dto.DAT_DESATIVACAO != null)
            {
                // Only rows with no DatExclusao count. A null COD_DESATIVACAO or no match passes
                // null on.
                var movimentacaoAnterior = dto.COD_DESATIVACAO != null ? await _movimentacaoTalhaoRepository.Entity
                    .FirstOrDefaultAsync(w => w.RowId == dto.COD_DESATIVACAO.Value && w.DatExclusao == null) : null;
                
                await AtualizarDesativacaoAgriculturaAnual(movimentacaoAnterior, movimentacao.CodTalhao, dto.DAT_DESATIVACAO.Value.Date, userId);
            }

            // Saves the movimentacao changes before the talhao is read. They stay uncommitted
            // until CommitAsync.
            await _movimentacaoTalhaoRepository.Context.SaveChangesAsync();

            var talhao = await _talhaoRepository.Entity
                .FirstOrDefaultAsync(w => w.RowId == movimentacao.CodTalhao);

            // A missing talhao is skipped, and the movimentacao changes are still committed.
            if (talhao is not null)
            {
                talhao.DatAtivacao = dto.DAT_ATIVACAO.Value.Date;
                _talhaoRepository.Update(talhao);
                await _talhaoRepository.Context.SaveChangesAsync();
            }

            await transaction.CommitAsync();

            return dto;
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            // Callers get a plain Exception carrying only the message, not KeyNotFoundException.
            throw new Exception(ex.Message);
        }
    }
}
