/*
 * Updates a stored plot from a DTO inside one database transaction, then records a history
 * snapshot of the new values. Loading the plot with its culture rows lets the method soft-delete
 * secondary cultures, refresh the primary ones and, for consortium plots, insert the secondary
 * cultures sent in the DTO. Changes are saved once, and for annual agriculture the latest
 * activation movement and its paired deactivation movement are then adjusted and saved again. Both
 * saves share the transaction, so a failure at any step rolls back the whole update before the
 * error is rethrown.
 */
using System.Linq.Expressions;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Utilities;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

public partial class TalhaoService : ITalhaoService
{
    /// <summary>
    /// Returns the same DTO it received, not a reloaded entity; when no plot matches the id,
    /// nothing is saved or committed and the DTO is still returned.
    /// </summary>
    public async Task<UpdateTalhaoDto> UpdateTalhao(Guid id, UpdateTalhaoDto dto)
    {
        // The route id must be non-empty and equal the body's RowId, so an id of A with a body for
        // B fails before any transaction opens.
        if (id == Guid.Empty || id != dto.RowId)
            throw new Exception("Erro ao alterar talhão.");

        // Declared with using, so an uncommitted transaction is disposed when the method exits.
        using var transaction = await _talhaoRepository.Context.Database.BeginTransactionAsync();

        var flgArrendado = SafeConvertToBoolUtilities.SafeConvertToBool(dto.FLG_ARRENDADO.ToString());
        var flgConsorciada = SafeConvertToBoolUtilities.SafeConvertToBool(dto.FLG_CONSORCIADA.ToString());

        try
        {
            // Navigations are loaded so that TalhaoCulturas holds the existing culture rows walked
            // below.
            var entity = await _talhaoRepository.GetByIdComNavigations(id);

            if (entity is not null)
            {
                // The previous dates are captured, as date parts only, before the entity is
                // overwritten, because the movement checks further down compare the incoming dates
                // against them.
                DateTime? entityDatAtivacao = entity.DatAtivacao?.Date;
                DateTime? entityDatInativacao = entity.DatInativacao?.Date;

                entity.FlgPerenidadeAnual = dto.FLG_PERENIDADE_ANUAL == 1 ? true : false;
                entity.DscObservacao = dto.DSC_OBSERVACAO;
                entity.FlgArrendado = flgArrendado;
                // Reading .Value throws when the DTO has no activation date; inside the try this
                // rolls back the transaction.
                entity.DatAtivacao = dto.DAT_ATIVACAO.Value.Date;
                entity.FlgConsorciada = flgConsorciada;
                entity.DatPlantio = dto.DAT_PLANTIO;
                entity.CodSafra = dto.COD_SAFRA;
                entity.CodEstagioTalhao = dto.COD_ESTAGIO_TALHAO;
                entity.NmTalhao = dto.NM_TALHAO;
                entity.NuAreaTotal = dto.NU_AREA_TOTAL;
                entity.CodTipoIrrigacao = dto.COD_TIPO_IRRIGACAO;
                entity.DatAtivacao = dto.DAT_ATIVACAO;
                entity.FlgPerenidadeAnual = dto.FLG_PERENIDADE_ANUAL == 1;
                entity.DscObservacao = dto.DSC_OBSERVACAO;
                entity.DatPlantio = dto.DAT_PLANTIO;
                entity.CodTipoIrrigacao = dto.COD_TIPO_IRRIGACAO;
                entity.DatAlteracao = BrasiliaTime.Now;
                entity.CodUsuarioAlteracao = dto.User;

                // The deactivation date is only taken for annual agriculture and when the helper
                // accepts the new date against the stored one; otherwise the stored deactivation
                // date is kept.
                if (dto.COD_ATIVIDADE.HasValue &&
                    dto.COD_ATIVIDADE == Atividade.AGRICULTURA_ANUAL &&
                    DesativacaoMaiorQueCadastrada(dto.DAT_INATIVACAO, entity.DatInativacao))
                {
                    entity.DatInativacao = dto.DAT_INATIVACAO.Value.Date;
                }

                // A null collection gives a null count, which compares as false, so the loop is
                // skipped.
                if (entity.TalhaoCulturas?.Count > 0)
                {
                    foreach (var talhaoCultura in entity.TalhaoCulturas)
                    {
                        // Rows that already have an exclusion date are left untouched.
                        if (talhaoCultura.DatExclusao is null)
                        {
                            // Every active secondary culture is soft-deleted on each update; when
                            // the plot is consortium, the secondary set is rebuilt from
                            // CULTURA_ATIVA2 below, so the net effect replaces that set.
                            if (talhaoCultura.FlgCulturaSecundaria == true)
                            {
                                talhaoCultura.DatExclusao = BrasiliaTime.Now;
                                talhaoCultura.Ativo = false;
                                talhaoCultura.CodUsuarioExclusao = dto.User;
                            }
                            else
                            {
                                // DTO rows are matched to stored rows by RowId; stored rows with
                                // no match keep their activation date and observation.
                                var dadosCulturaAtiva = dto.TALHAO_CULTURA
                                    .FirstOrDefault(w => w.RowId == talhaoCultura.RowId);

                                if (dadosCulturaAtiva != null)
                                {
                                    // A missing DTO date becomes DateTime.MinValue here rather
                                    // than keeping the stored date.
                                    talhaoCultura.DatAtivacao = dadosCulturaAtiva.DatAtivacao.GetValueOrDefault();
                                    talhaoCultura.Observacao = dadosCulturaAtiva.Observacao;

                                }

                                // The planting year follows the plot's planting date; with no date
                                // it becomes year 1.
                                talhaoCultura.AnoPlantio = dto.DAT_PLANTIO.GetValueOrDefault().Year;

                                // Each culture field is overwritten only when the DTO carries a
                                // value, so null fields keep what is stored.
                                if (dto.CULTURA_ATIVA.COD_CULTURA.HasValue)
                                    talhaoCultura.CodCultura = dto.CULTURA_ATIVA.COD_CULTURA.GetValueOrDefault();

                                if (dto.CULTURA_ATIVA.VIDA_UTIL.HasValue)
                                    talhaoCultura.VidaUtil = dto.CULTURA_ATIVA.VIDA_UTIL.GetValueOrDefault();

                                if (dto.CULTURA_ATIVA.VLR_CUSTO_FORMACAO.HasValue)
                                    talhaoCultura.VlrCustoFormacao = dto.CULTURA_ATIVA.VLR_CUSTO_FORMACAO.GetValueOrDefault();

                                if (dto.CULTURA_ATIVA.NU_ESPACAMENTO_COLUNA.HasValue)
                                    talhaoCultura.NuEspacamentoColuna = dto.CULTURA_ATIVA.NU_ESPACAMENTO_COLUNA.GetValueOrDefault();

                                if (dto.CULTURA_ATIVA.NU_ESPACAMENTO_LINHA.HasValue)
                                    talhaoCultura.NuEspacamentoLinha = dto.CULTURA_ATIVA.NU_ESPACAMENTO_LINHA.GetValueOrDefault();

                                if (dto.CULTURA_ATIVA.NU_QTD_PLANTAS.HasValue)
                                    talhaoCultura.NuQtdPlantas = dto.CULTURA_ATIVA.NU_QTD_PLANTAS.GetValueOrDefault();

                                // Empty or whitespace-only variety text does not replace the
                                // stored value.
                                if (dto.CULTURA_ATIVA.VARIEDADE_CLONE != null &&
                                !String.IsNullOrWhiteSpace(dto.CULTURA_ATIVA.VARIEDADE_CLONE))
                                {
                                    talhaoCultura.VariedadeClone = dto.CULTURA_ATIVA.VARIEDADE_CLONE;
                                }
                            }
                        }
                    }
                }

                // New rows are added after the loop above, so they are not soft-deleted in this
                // same call.
                if (flgConsorciada == true &&
                    dto.CULTURA_ATIVA2 != null)
                {
                    foreach (var codCultura in dto.CULTURA_ATIVA2)
                    {
                        // Each culture code in the list yields one new active row flagged as
                        // secondary and linked to this plot.
                        var entityTalhaoCultura = new TalhaoCultura
                        {
                            DatAtivacao = dto.DAT_ATIVACAO.GetValueOrDefault(),
                            Ativo = true,
                            RowId = Guid.NewGuid(),
                            CodCultura = codCultura,
                            DatInclusao = BrasiliaTime.Now,
                            CodUsuarioInclusao = dto.User,
                            CodTalhao = entity.RowId,
                            FlgCulturaSecundaria = true,
                            DatAlteracao = BrasiliaTime.Now,
                            CodUsuarioAlteracao = dto.User
                        };

                        await _talhaoRepository.Context.Set<TalhaoCultura>().AddAsync(entityTalhaoCultura);
                    }
                }

                // Marks the loaded plot as modified so its new values are written by the save
                // below.
                _talhaoRepository.Entity.Update(entity);

                // The snapshot takes most values from the DTO, but the inactivation date and the
                // area breakdown come from the entity as it now stands.
                var entityHistorico = new HisTalhao
                {
                    RowId = Guid.NewGuid(),
                    CodTalhao = dto.RowId,
                    CodTalhaoPai = dto.COD_TALHAO_PAI,
                    CodTipoIrrigacao = dto.COD_TIPO_IRRIGACAO,
                    CodEstagioTalhao = dto.COD_ESTAGIO_TALHAO,
                    CodPropriedadeArea = dto.COD_PROPRIEDADE,
                    NmTalhao = dto.NM_TALHAO,
                    NuAreaTotal = dto.NU_AREA_TOTAL,
                    DatAtivacao = dto.DAT_ATIVACAO,
                    DatInativacao = entity.DatInativacao,
                    FlgAtivo = dto.FLG_ATIVO,
                    NuAreaAcudeRepresa = entity.NuAreaAcudeRepresa,
                    NuAreaBenfeitoria = entity.NuAreaBenfeitoria,
                    NuAreaEstrada = entity.NuAreaEstrada,
                    NuAreaApp = entity.NuAreaApp,
                    NuAreaReservaLegal = entity.NuAreaReservaLegal,
                    CodAtividade = dto.COD_ATIVIDADE,
                    FlgArrendado = flgArrendado,
                    FlgPerenidadeAnual = dto.FLG_PERENIDADE_ANUAL == 1,
                    FlgConsorciada = flgConsorciada,
                    CodSafra = dto.COD_SAFRA,
                    DatPlantio = dto.DAT_PLANTIO,
                    Ativo = true
                };

                await _hisTalhaoRepository.Context.AddAsync(entityHistorico);

                // First save, still inside the open transaction and not yet committed.
                await _talhaoRepository.Context.SaveChangesAsync();

                if (dto.COD_ATIVIDADE.HasValue &&
                    dto.COD_ATIVIDADE == Atividade.AGRICULTURA_ANUAL)
                {
                    // Finds the newest active activation movement; with activations on 5 January
                    // and 1 March, the 1 March one is chosen.
                    var movimentacaoTalhao = await _movimentacaoTalhaoRepository.Entity
                        .Where(w => w.CodTalhao == id
                            && w.CodTipoMovimentacao == TipoMovimentacaoTalhao.ATIVAR
                            && w.DatExclusao == null)
                        .OrderByDescending(o => o.DatMovimentacao)
                        .FirstOrDefaultAsync();

                    if (movimentacaoTalhao is not null)
                    {
                        // Picks the earliest active deactivation on or after that activation, the
                        // one that closes it; with deactivations on 10 February and 20 April
                        // against a 1 March activation, 20 April is chosen, and null results if
                        // none exist.
                        var movimentacaoTalhaoDesativacao = await _movimentacaoTalhaoRepository.Entity
                            .Where(w => w.CodTalhao == id
                                && w.CodTipoMovimentacao == TipoMovimentacaoTalhao.DESATIVAR
                                && w.DatExclusao == null
                                && w.DatMovimentacao >= movimentacaoTalhao.DatMovimentacao)
                            .OrderBy(o => o.DatMovimentacao)
                            .FirstOrDefaultAsync();

                        // The activation movement is moved only when the activation date actually
                        // changed; the comparison uses date parts on both sides.
                        if (dto.DAT_ATIVACAO.Value.Date != entityDatAtivacao)
                        {
                            movimentacaoTalhao.DatMovimentacao = dto.DAT_ATIVACAO.Value.Date;
                            movimentacaoTalhao.DatAlteracao = BrasiliaTime.Now;
                            movimentacaoTalhao.CodUsuarioAlteracao = dto.User;
                            _movimentacaoTalhaoRepository.Entity.Update(movimentacaoTalhao);
                        }

                        // Deactivation is handled only when a new date is given, differs from
                        // the previous stored one and was accepted onto the plot above; the
                        // paired movement may be null here.
                        if (dto.DAT_INATIVACAO.HasValue &&
                            dto.DAT_INATIVACAO.Value.Date != entityDatInativacao &&
                            entity.DatInativacao == dto.DAT_INATIVACAO.Value.Date)
                        {
                            await AtualizarDesativacaoAgriculturaAnual(
                                movimentacaoTalhaoDesativacao, id,
                                dto.DAT_INATIVACAO.Value.Date, dto.User);
                        }

                        // Second save for the movement changes, still within the same transaction.
                        await _movimentacaoTalhaoRepository.Context.SaveChangesAsync();
                    }
                }
                // Committing only after both saves makes the plot, culture, history and movement
                // changes persist together.
                await transaction.CommitAsync();
            }
        }
        catch (Exception ex)
        {
            // Any failure after the transaction opened undoes all pending writes.
            await transaction.RollbackAsync();
            // Only the message is carried forward; the caller receives a plain Exception without
            // the original type or stack.
            throw new Exception(ex.Message);
        }

        return dto;
    }
}
