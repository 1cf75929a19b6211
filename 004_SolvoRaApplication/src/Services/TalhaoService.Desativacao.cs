/*
 * Supports deactivating plots (Talhao). A deactivation date is compared with the stored one by
 * calendar day. It is then written to an existing DESATIVAR movement or staged as a new one on the
 * repository context, which leaves saving to the caller. A plot's current state can be copied into
 * a HisTalhao history row. The file also lists a plot's active culture links and creates
 * deactivation reasons inside their own transaction.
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
    /// <summary>
    /// Builds a new history row with its own RowId, and CodTalhao points back to the plot's RowId.
    /// The plot's inclusion and change stamps are copied as they are, so the snapshot keeps the
    /// plot's audit values rather than the time it was taken. Ativo is always set to true.
    /// </summary>
    private HisTalhao RetornaHisTalhao(Talhao talhao)
    {
        return new HisTalhao
        {
            RowId = Guid.NewGuid(),
            CodTalhao = talhao.RowId,
            CodTalhaoPai = talhao.CodTalhaoPai,
            CodTipoIrrigacao = talhao.CodTipoIrrigacao,
            CodEstagioTalhao = talhao.CodEstagioTalhao,
            NmTalhao = talhao.NmTalhao,
            NuAreaTotal = talhao.NuAreaTotal,
            DatAtivacao = talhao.DatAtivacao,
            DatInativacao = talhao.DatInativacao,
            FlgAtivo = talhao.FlgAtivo,
            NuAreaAcudeRepresa = talhao.NuAreaAcudeRepresa,
            NuAreaBenfeitoria = talhao.NuAreaBenfeitoria,
            NuAreaEstrada = talhao.NuAreaEstrada,
            NuAreaApp = talhao.NuAreaApp,
            NuAreaReservaLegal = talhao.NuAreaReservaLegal,
            CodAtividade = talhao.CodAtividade,
            FlgArrendado = talhao.FlgArrendado,
            FlgConsorciada = talhao.FlgConsorciada,
            FlgPerenidadeAnual = talhao.FlgPerenidadeAnual,
            CodSafra = talhao.CodSafra,
            DatPlantio = talhao.DatPlantio,
            DatInclusao = talhao.DatInclusao,
            CodUsuarioInclusao = talhao.CodUsuarioInclusao,
            DatAlteracao = talhao.DatAlteracao,
            CodUsuarioAlteracao = talhao.CodUsuarioAlteracao,
            Ativo = true
        };
    }

    /// <summary>
    /// Compares calendar days only and ignores the time of day. If the new date is null the result
    /// is false. If only the stored date is null the result is true. For example, the same day at
    /// 14:00 against 08:00 gives false, because both reduce to the same date.
    /// </summary>
    private static bool DesativacaoMaiorQueCadastrada(DateTime? novaDesativacao, DateTime? desativacaoCadastrada)
    {
        if (novaDesativacao != null)
        {
            if (desativacaoCadastrada != null)
            {
                return novaDesativacao.Value.Date > desativacaoCadastrada.Value.Date;
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// The changes are only tracked on the context: Update marks an existing movement as modified
    /// and AddAsync stages a new one. Neither is persisted until the caller saves.
    /// </summary>
    private async Task AtualizarDesativacaoAgriculturaAnual(MovimentacaoTalhao desativacao, Guid codTalhao,
        DateTime datDesativacao, Guid user)
    {
        if (desativacao != null)
        {
            // Only the date and change stamps are overwritten, so the existing movement keeps its
            // type and other fields.
            desativacao.DatMovimentacao = datDesativacao;
            desativacao.DatAlteracao = BrasiliaTime.Now;
            desativacao.CodUsuarioAlteracao = user;
            _movimentacaoTalhaoRepository.Entity.Update(desativacao);
        }
        else
        {
            await _movimentacaoTalhaoRepository.Context.AddAsync(
                CriarMovimentacao(
                    user,
                    codTalhao,
                    TipoMovimentacaoTalhao.DESATIVAR,
                    null,
                    null,
                    datDesativacao,
                    ""));
        }
    }

    #region Métodos Get

    public async Task<List<TalhaoCulturaReturnDto>> GetTalhaoCulturaByTalhao(Guid id)
    {
        // AsNoTracking fits here because the rows are only mapped to DTOs. The two Includes load
        // the plot and the culture so the mapping can read them. Links with DatExclusao set count
        // as deleted and are left out.
        var result = await _talhaoCulturaRepository.Entity
            .AsNoTracking()
            .Include(i => i.CodTalhaoNavigation)
            .Include(i => i.CodCulturaNavigation)
            .Where(w => w.CodTalhao == id && w.DatExclusao == null)
            .ToListAsync();

        return result.Adapt<List<TalhaoCulturaReturnDto>>();
    }

    #endregion

    #region Métodos Post

    public async Task<MotivoDesativacaoReturnDto> CreateMotivoDesativacao(MotivoDesativacaoDto dto, Guid userId)
    {
        var entity = new MotivoDesativacaoReturnDto();
        // When a code is already given, nothing is created and the caller gets an empty DTO with
        // default values.
        if (dto.COD_MOTIVO_DESATIVACAO is null or 0)
        {
            var context = _motivoDesativacaoRepository.Context;
            await using var transaction = await context.Database.BeginTransactionAsync();
            try
            {
                var motivoDesativacaoEntity = new MotivoDesativacao
                {
                    RowId = Guid.NewGuid(),
                    DscMotivo = dto.DSC_MOTIVO,
                    Ativo = true,
                    DatInclusao = BrasiliaTime.Now,
                    CodUsuarioInclusao = userId,
                    DatAlteracao = BrasiliaTime.Now,
                    CodUsuarioAlteracao = userId
                };

                // The mapping runs before saving, but RowId and the audit fields are already set
                // in code, so the DTO matches the stored row.
                entity = motivoDesativacaoEntity.Adapt<MotivoDesativacaoReturnDto>();

                await _motivoDesativacaoRepository.Context.AddAsync(motivoDesativacaoEntity);
                await _motivoDesativacaoRepository.Context.SaveChangesAsync();

                await transaction.CommitAsync();
            }
            catch (Exception e)
            {
                await transaction.RollbackAsync();
                // The rethrown exception carries only the original message, not its type or stack
                // trace.
                throw new Exception(e.Message);
            }
        }

        return entity;
    }

    #endregion
}
