/*
 * Read-side queries for plots, all in this partial service: one plot with its related records,
 * movement types and status history, filtered plot lists, a subgroup cost taken from apportionment
 * items, crop and season rows from a stored procedure, and active sub-plots for one activity. Soft
 * deletion is handled by requiring DatExclusao == null on most queries. Results are mapped to DTOs
 * with Mapster's Adapt. TemLancamentosParaTalhoes runs synchronously on the shared repository
 * context, one set at a time. Two methods first resolve a technician property id through a
 * repository, then filter by it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using SolvoRa.Domain.Entities.TabelasRateio;
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Domain.Entities.Fruticultura;


namespace SolvoRa.Application.Services
{
    public partial class TalhaoService : ITalhaoService
    {
        /// <summary>
        /// Loads a single plot that is not soft-deleted, together with six navigations. When no row
        /// matches, or the row is soft-deleted, FirstOrDefaultAsync yields null and that null is
        /// what gets adapted.
        /// </summary>
        public async Task<TalhaoReturnDto> GetByIdTalhao(Guid id)
        {
            var result = await _talhaoRepository.Entity
            .AsNoTracking()
            .Where(x => x.DatExclusao == null)
            .Include(x => x.CodSafraNavigation)
            .Include(x => x.CodEstagioTalhaoNavigation)
            .Include(x => x.CodTalhaoPaiNavigation)
            .Include(x => x.CodAtividadeNavigation)
            .Include(x => x.CodTipoIrrigacaoNavigation)
            .Include(x => x.CodPropriedadeNavigation).Where(x => x.RowId == id)
            .FirstOrDefaultAsync();

            return result.Adapt<TalhaoReturnDto>();
        }

        public async Task<TipoMovimentacaoTalhaoReturnDto> GetByIdTipoMovimentacaoTalhao(Guid id)
        {
            // Delegates to the repository's GetById, and unlike GetByIdTalhao applies no
            // DatExclusao filter here.
            return (await _tipoMovimentacaoTalhaoRepository.GetById(id)).Adapt<TipoMovimentacaoTalhaoReturnDto>();
        }

        public async Task<List<MovimentacaoTalhaoStatusReturnDto>> GetStatusMovimentacaoTalhao(Guid idPropriedade)
        {
            // Status rows are matched only against the id the repository returns, not against
            // idPropriedade itself.
            var propriedadeTecnicoId = await _movimentacaoTalhaoStatusRepository.GetPropriedadeTecnicoId(idPropriedade);
            var result = await _movimentacaoTalhaoStatusRepository.Entity
            .AsNoTracking()
            .Where(w => w.CodPropriedade == propriedadeTecnicoId)
            .OrderByDescending(o => o.DatStatus).ToListAsync();

            return result.Adapt<List<MovimentacaoTalhaoStatusReturnDto>>();
        }


        public async Task<List<TalhaoFilterReturnDto>> GetTalhoesPorFiltro(Guid codPropriedade, Guid codAtividade, Guid? codArea, bool incluirInativos)
        {
            // The helper takes incluirInativos before codArea, so the argument order differs from
            // this method's parameter order.
            return await GetTalhoesListFilterAsync(codPropriedade, codAtividade, incluirInativos, codArea);
        }
        /// <summary>
        /// Returns one label for each kind of record that has at least one non-deleted row for the
        /// plot, and an empty list when there are none. Labels can repeat: a plot with both
        /// Colheita and FrutColheitaProducao rows gets "Colheita" twice. Every check is its own
        /// synchronous query that loads the full rows with ToList.
        /// </summary>
        private List<string> TemLancamentosParaTalhoes(Guid codTalhao, DateTime dataPlantio)
        {

            List<string> lstDescricoes = new List<string>();
            var _adubacoesCorrecoesSolo = _talhaoRepository.Context.Set<AdubacaoCorrecaoSolo>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_adubacoesCorrecoesSolo.Count > 0)
            {
                lstDescricoes.Add("Adubação Correção Solo");
            }
            var _colheita = _talhaoRepository.Context.Set<Colheita>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_colheita.Count > 0)
            {
                lstDescricoes.Add("Colheita");
            }
            var _ervasDaninhas = _talhaoRepository.Context.Set<ErvaDaninha>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_ervasDaninhas.Count > 0)
            {
                lstDescricoes.Add("Erva Daninha");
            }
            var _irrigacoes = _talhaoRepository.Context.Set<Irrigacao>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_irrigacoes.Count > 0)
            {
                lstDescricoes.Add("Irrigação");
            }
            // The type is qualified with its namespace so that the coffee-production Poda set is
            // the one queried.
            var _podas = _talhaoRepository.Context.Set<Domain.Entities.ProdutivoCafeicultura.Poda>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_podas.Count > 0)
            {
                lstDescricoes.Add("Poda");
            }
            var _posColheitas = _talhaoRepository.Context.Set<PosColheita>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_posColheitas.Count > 0)
            {
                lstDescricoes.Add("Pos Colheita");
            }
            var _pragasDoencas = _talhaoRepository.Context.Set<PragaDoenca>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_pragasDoencas.Count > 0)
            {
                lstDescricoes.Add("Pragas Doenças");
            }
            var _producoes = _talhaoRepository.Context.Set<Producao>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_producoes.Count > 0)
            {
                lstDescricoes.Add("Produção");
            }
            var _rendimentos = _talhaoRepository.Context.Set<Rendimento>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_rendimentos.Count > 0)
            {
                lstDescricoes.Add("Rendimento");
            }


            // The fruit-growing sets below reuse the coffee labels, except for "Controle Pragas".
            var _adubacoesCorrecoesSoloFrutifera = _talhaoRepository.Context.Set<FrutAdubacaoCorrecaoSolo>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_adubacoesCorrecoesSoloFrutifera.Count > 0)
            {
                lstDescricoes.Add("Adubação Correção Solo");
            }
            var _colheitaFrutifera = _talhaoRepository.Context.Set<FrutColheitaProducao>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_colheitaFrutifera.Count > 0)
            {
                lstDescricoes.Add("Colheita");
            }
            var _controlePragasFrutifera = _talhaoRepository.Context.Set<FrutControlePraga>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_controlePragasFrutifera.Count > 0)
            {
                lstDescricoes.Add("Controle Pragas");
            }
            var _ervasDaninhasFrut = _talhaoRepository.Context.Set<FrutErvaDaninha>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_ervasDaninhasFrut.Count > 0)
            {
                lstDescricoes.Add("Erva Daninha");
            }
            var _irrigacoesFrutifera = _talhaoRepository.Context.Set<FrutIrrigacao>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_irrigacoesFrutifera.Count > 0)
            {
                lstDescricoes.Add("Irrigação");
            }
            var _podasFrut = _talhaoRepository.Context.Set<FrutPoda>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_podasFrut.Count > 0)
            {
                lstDescricoes.Add("Poda");
            }


            var _rateioItem = _talhaoRepository.Context.Set<RateioItem>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_rateioItem.Count > 0)
            {
                lstDescricoes.Add("Rateio");
            }

            // Only movements of type TipoMovimentacaoTalhao.ESTAGIO count here. Movements of other
            // types add no label.
            var _movimentacoesTalhao = _talhaoRepository.Context.Set<MovimentacaoTalhao>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao && w.CodTipoMovimentacao == TipoMovimentacaoTalhao.ESTAGIO).ToList();
            if (_movimentacoesTalhao.Count > 0)
            {
                lstDescricoes.Add("Movimentação de estágio Talhão");
            }

            var _metas = _talhaoRepository.Context.Set<Meta>().Where(w => w.DatExclusao == null && w.CodTalhao == codTalhao).ToList();
            if (_metas.Count > 0)
            {
                lstDescricoes.Add("Metas");
            }
            return lstDescricoes;
        }

        /// <summary>
        /// Sums quantity times unit price over the apportionment items of this plot, taking only
        /// non-deleted apportionments whose item belongs to the given subgroup. Example: an
        /// apportionment with items for this plot (2 × 10) and for another plot (5 × 3) contributes
        /// 20. With no matching rows, Sum returns 0.
        /// </summary>
        public async Task<decimal> GetCustoSubgrupoAsync(Guid subgrupoId, Domain.Entities.Talhao.Talhao talhao)
        {
            var rateios = await _rateioRepository.Entity
                .AsNoTracking()
                .Include(r => r.CodItemNavigation)
                .Include(r => r.RateioItems)
                .Where(r => r.DatExclusao == null &&
                           r.CodItemNavigation != null &&
                           r.CodItemNavigation.CodSubGrupo == subgrupoId &&
                           r.RateioItems.Any(ri => ri.CodTalhao == talhao.RowId))
                .ToListAsync();

            // Include loads every item of each apportionment, including items for other plots, so
            // the plot filter has to be applied again before summing.
            return rateios
                .SelectMany(r => r.RateioItems!)
                .Where(ri => ri.CodTalhao == talhao.RowId)
                .Sum(ri => ri.NuQuantidade * ri.VlrUnitario);
        }

        public async Task<List<TalhaoCulturaDto>> GetSafraCulturaGardatixPlanejamento(Guid idPropriedade)
        {

            // Calls a stored-procedure method on the context and maps each returned row field by
            // field into TalhaoCulturaDto, with no further filtering.
            var resultes = await _talhaoRepository.Context.spRet_GetSafraCulturaGardatixPlanejamento(idPropriedade);
            return resultes.Select(r => new TalhaoCulturaDto
            {
                RowId = r.rowId,
                VlrArea = r.VlrArea,
                CodTalhaoCultura = r.codTalhaoCultura,
                COD_CULTURA_GUID = r.codCultura,
                NmCultura = r.dscCultura,
                CodSafra = r.codSafra,
                NM_SAFRA_CULTURA = r.dscSafra,
                CodSubcultura = r.codSubCultura,
                DscSubcultura = r.dscSubCultura,
                NU_QTD_PLANTAS = r.QuantidadePlantas,
                NuAnoFormacaoLavoura = r.NuAnoFormacaoLavoura,
                CodAtividade = r.codAtividade,
                DscAtividade = r.dscAtividade,
                CodPropriedade = r.codPropriedade,
                DscPropriedade = r.dscPropriedade,
                VlrProdutividadePrevista = r.vlrProdutividadePrevisao
            }).ToList();
        }

        public async Task<List<TalhaoReturnDto>> GetTalhaoVolumoso(Guid codPropriedade, Guid codAtividade)
        {
            // The plots matched below can belong either to codPropriedade or to this technician
            // property id.
            var propriedadeTecnicoId = await _talhaoRepository.GetPropriedadeTecnicoId(codPropriedade);
            var result = (await _talhaoRepository.Entity
            .AsNoTracking()
            .Include(i => i.TalhaoCulturas)
            .Where(w => w.DatExclusao == null && w.FlgAtivo == true && (w.CodPropriedade == codPropriedade || w.CodPropriedade == propriedadeTecnicoId) && w.CodAtividade == codAtividade && w.CodTalhaoPai != null)
            .ToListAsync())
            .Adapt<List<TalhaoReturnDto>>();


            foreach (var item in result)
            {
                // Visible copies FlgPerenidadeAnual, and a null value becomes false.
                item.Visible = item.FlgPerenidadeAnual ?? false;
            }

            // Sorts ascending on Disabled. For a bool, false sorts before true, so enabled entries
            // come first. OrderBy is stable, so plots with equal values keep their query order.
            return result.OrderBy(o => o.Disabled).ToList();


        }
    }
}
