/*
 * Deactivates an annual-agriculture plot (talhão) inside one transaction opened on the movement
 * repository's context. It passes the deactivation date to AtualizarDesativacaoAgriculturaAnual,
 * marks the current primary crop and the plot inactive, can create planning rows, and then records
 * an optional sale. The plot is read untracked and attached with Update, so EF writes all of its
 * columns. Active secondary crops are listed before the first SaveChangesAsync and deactivated
 * after it, and the sale is saved by a second SaveChangesAsync just before the commit.
 */
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Security.Claims;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Dtos.TalhaoCultura;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.TabelasRateio;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Mapster;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Planejamento;
using Microsoft.AspNetCore.Http;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Enumerators;

namespace SolvoRa.Application.Services;

public partial class TalhaoService : ITalhaoService
{
    #region Métodos Put

    public async Task<GardatixMovimentacaoTalhaoDto>
        UpdateMovimentacaoTalhaoAgriculturaAnual(GardatixMovimentacaoTalhaoDto dto, Guid userId)
    {
        // The plot is matched by CodTalhao and loaded with its crops, and the method throws at
        // once when no plot matches.
        var talhao = await _talhaoCulturaRepository
            .Context.Set<Talhao>()
            .AsNoTracking()
            .Include(i => i.TalhaoCulturas)
            .Where(t => t.CodTalhao == dto.CodTalhao)
            .FirstOrDefaultAsync()
            ?? throw new Exception("Não foi possível encontrar o talhão informado.");

        // The sale movement returned here decides the sale branch below: when it is null a new
        // VENDER movement is created, otherwise this one is updated.
        var (movimentacaoDesativacao, movimentacaoVenda) = await GetDesativacaoAndVenda(default, dto.CodTipoDesativacao);

        // The current primary crop is one with no DatInativacao whose secondary flag is null or
        // false, and the highest RowId wins; when none qualifies the result is null.
        var talhaoCultura = talhao.TalhaoCulturas
            .Where(x => x.DatInativacao == null
                && (x.FlgCulturaSecundaria is null || x.FlgCulturaSecundaria == false))
            .OrderByDescending(o => o.RowId)
            .FirstOrDefault();

        // Every write from here to CommitAsync is undone by the rollback in the catch if any step
        // throws.
        await using var transaction = await _movimentacaoTalhaoRepository.Context.Database.BeginTransactionAsync();
        try
        {
            DateTime? datDesativacao = dto.DatDesativacao;
            var cultura = Guid.Empty;

            // Example: a DTO with DatDesativacao null or DateTime.MinValue gets DateTime.UtcNow,
            // and that same value goes to the movement, the crop and the plot.
            if (datDesativacao == null || datDesativacao == DateTime.MinValue)
            {
                datDesativacao = DateTime.UtcNow;
            }

            await AtualizarDesativacaoAgriculturaAnual(movimentacaoDesativacao, dto.RowId, datDesativacao.Value, userId);

            if (talhaoCultura != null)
            {
                // When there is no primary crop, or its CodCultura is null, cultura stays
                // Guid.Empty, and that is the value CreatePlanejamentos receives.
                cultura = talhaoCultura.CodCultura ?? Guid.Empty;
                talhaoCultura.DatInativacao = datDesativacao;
                talhaoCultura.DatAlteracao = BrasiliaTime.Now;
                talhaoCultura.CodUsuarioAlteracao = userId;
                _talhaoCulturaRepository.Entity.Update(talhaoCultura);
            }

            talhao.DatInativacao = datDesativacao;
            talhao.CodUsuarioAlteracao = userId;
            talhao.DatAlteracao = DateTime.UtcNow;
            talhao.FlgAtivo = false;
            _talhaoCulturaRepository.Context.Update(talhao);

            // ToList runs the query now, before the save, so it returns the stored secondary crops
            // for dto.RowId that are neither deleted nor inactive.
            var talhaoCulturaInativacao = _talhaoCulturaRepository.Entity
                .AsNoTracking()
                .Where(w => w.DatExclusao == null
                    && w.CodTalhao == dto.RowId
                    && w.FlgCulturaSecundaria.GetValueOrDefault()
                    && !w.DatInativacao.HasValue)
                .Select(s => s.CodCultura ?? Guid.Empty)
                .ToList();
 
            if (dto.Celulas != null && dto.Celulas.Any())
                await CreatePlanejamentos(dto.Celulas, dto.CodTalhao, cultura, userId);

            await _movimentacaoTalhaoRepository.Context.SaveChangesAsync();

            // These secondary crops are deactivated only after the plot and primary crop changes
            // have been saved.
            if (talhaoCulturaInativacao?.Any() ?? false)
                await DesativarCulturasSecundariasAsync(talhaoCulturaInativacao, userId);

            if (dto.Venda != null)
            {
                // A sale clears the lease flag on the plot, which was already attached by the
                // Update above.
                talhao.FlgArrendado = false;

                if (movimentacaoVenda != null)
                {
                    movimentacaoVenda.DatMovimentacao = dto.Venda.DatVenda;
                    movimentacaoVenda.DatAlteracao = DateTime.UtcNow;
                    movimentacaoVenda.CodUsuarioAlteracao = userId;
                    _movimentacaoTalhaoRepository.Entity.Update(movimentacaoVenda);
                }
                else
                {
                    await _movimentacaoTalhaoRepository.Context.AddAsync(
                        CriarMovimentacao(
                            userId,
                            dto.RowId,
                            TipoMovimentacaoTalhao.VENDER,
                            null,
                            null,
                            dto.Venda.DatVenda,
                            dto.Venda.DscObservacao));
                }

                await _movimentacaoTalhaoRepository.Context.SaveChangesAsync();
            }

            await transaction.CommitAsync();

            return dto;
        }
        catch (Exception ex)
        {
            // The transaction is rolled back, and the error is rethrown as a plain Exception that
            // carries only the message, so the original type and stack trace are not passed on.
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
    }
    #endregion
}
