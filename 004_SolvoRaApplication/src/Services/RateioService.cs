/*
 * Builds the allocation rows (Rateio/RateioItem) that a visit shows for one item. It merges
 * entries already saved against a Rateio with blank rows for plots (Talhao) and crops
 * (TalhaoCultura) active in the visit's reference month. GetByVisitaItem and GetRateioVolumoso
 * each resolve the visit, the item's subgroup and the Rateio that the visit's column points to.
 * They then pass a temporary Visita with the property, month and activity to
 * GetTalhoesAtivosPorVisita. Saved entries come back with isSaved true, generated rows with zero
 * quantity and price and isSaved false. Crop rows reach a plot-level parent through
 * COD_TALHAO_PARENT, and that parent sums quantities and takes a quantity-weighted unit price.
 */
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Dtos.Rateio;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.TabelasRateio;
using Microsoft.IdentityModel.Tokens;
using System.Collections.ObjectModel;
using SolvoRa.Application.Dtos;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.TabelasRateio;
using System.Collections;

namespace SolvoRa.Application.Services;

internal class RateioService : IRateioService
{
    /// <summary>
    /// _repository serves Rateio rows through Entity and also exposes Context, which
    /// GetByVisitaItem and GetTalhoesAtivosPorVisita use to reach every other set. The remaining
    /// four repositories are read only by GetRateioVolumoso.
    /// </summary>
    private readonly IRepository<Rateio> _repository;
    private readonly IRepository<RateioItem> _repositoryRateioItem;
    private readonly IRepository<Visita> _repositoryVisita;
    private readonly IRepository<VisitaColuna> _repositoryVisitaColuna;
    private readonly IRepository<SolvoRa.Domain.Entities.Common.Item> _repositoryItem;
    public RateioService(IRepository<Rateio> repository   
        , IRepository<RateioItem> repositoryRateioItem,
        IRepository<Visita> repositoryVisita,
        IRepository<VisitaColuna> repositoryVisitaColuna,
        IRepository<SolvoRa.Domain.Entities.Common.Item> repositoryItem)
    {
        _repository = repository;
        _repositoryRateioItem = repositoryRateioItem;
        _repositoryVisita = repositoryVisita;
        _repositoryVisitaColuna = repositoryVisitaColuna;
        _repositoryItem = repositoryItem;
    }
    
    /// <summary>
    /// True when the crop's span overlaps the month holding referencia: activation before day 1 of
    /// the next month and inactivation on or after day 1 of this month. A crop activated late in
    /// the previous month and inactivated on day 2 of this month counts. A null datInativacao makes
    /// the lifted &gt;= comparison false, so a crop with no inactivation date never counts as
    /// active here.
    /// </summary>
    private static bool CulturaAtivaNoMes(
        DateTime datAtivacao,
        DateTime? datInativacao,
        DateTime referencia)
    {
        var inicioMes = new DateTime(referencia.Year, referencia.Month, 1);
        var fimMes = inicioMes.AddMonths(1);

        return datAtivacao < fimMes &&
               datInativacao >= inicioMes;
    }
   
   /// <summary>
   /// Returns the child plots (CodTalhaoPai set, not deleted) of the visit's property for the
   /// visit's month. DatReferencia must have a value. codSafra filters crops only in the branch for
   /// the one hard-coded activity; the other branch does not use it.
   /// </summary>
   private IEnumerable<Talhao> GetTalhoesAtivosPorVisita(
       Visita visita,
       Guid? codSafra = null)
   {
       var referencia = visita.DatReferencia.Value;
       // nextRef is the exclusive upper bound for plot activation in the query branch: a plot
       // activated any time before the same day of the next month passes.
       var nextRef     = referencia.AddMonths(1);
       
       // For this activity each plot is checked day by day, and its crop list is replaced by the
       // crops active on some checked day. Every other activity uses a single database query.
       if (visita.CodAtividade ==  new Guid("7459BD73-9889-415F-BF8B-C668F2EC6040"))
       {
           // Plots and crops are loaded untracked, so replacing TalhaoCulturas below changes only
           // these in-memory copies and the callers' view of them.
           var base_ = _repository.Context.Set<Talhao>()
               .AsNoTracking()
               .Include(i => i.TalhaoCulturas)
               .ThenInclude(x => x.CodCulturaNavigation)
               .Where(w => w.CodPropriedade == visita.CodPropriedade
                           && w.DatExclusao == null
                           && w.CodTalhaoPai != null)
               ;
           Collection<Talhao> talhoesAtivos = new Collection<Talhao>();
          
           // ToList runs the query once; the day-by-day checks then run in memory.
           foreach (var item in base_.ToList())
           {
               List<TalhaoCultura> permitidas = [];
               // The loop starts at the reference day, not the first of the month, and stops when
               // the month changes. A reference on day 15 of a 31-day month checks days 15 through
               // 31.
               for (var dia = visita.DatReferencia.Value.Date; dia.Month == visita.DatReferencia.Value.Month; dia = dia.AddDays(1))
               {
                   // A plot counts on a day when it has an activation date on or before that day
                   // and either no inactivation date or one on or after that day.
                   if (item.DatAtivacao.HasValue && item.DatAtivacao.Value.Date <= dia &&
                       (!item.DatInativacao.HasValue || dia <= item.DatInativacao.Value.Date))
                   {
                       // The RowId check keeps a plot listed once even though it matches on many
                       // days.
                       if (talhoesAtivos.FirstOrDefault(f => f.RowId == item.RowId) == null)
                           talhoesAtivos.Add(item);

                       foreach (var tCultura in item.TalhaoCulturas)
                       {

                           // A null codSafra keeps crops of every harvest; otherwise only crops
                           // whose CodSafra matches are kept.
                           if (codSafra != null && codSafra != tCultura.CodSafra)
                               continue;

                           // A crop is kept when it is active that day, has an inactivation date,
                           // is not deleted and is not yet in permitidas. Crops without an
                           // inactivation date are dropped, so callers can read
                           // DatInativacao.Value on the crops returned from this branch.
                           if (tCultura.DatAtivacao.Date <= dia
                               && tCultura.DatInativacao.HasValue && dia <= tCultura.DatInativacao.Value.Date
                               && permitidas.FirstOrDefault(w => w.RowId == tCultura.RowId) == null
                               && !tCultura.DatExclusao.HasValue
                              )
                           {
                               permitidas.Add(tCultura);
                           }
                       }
                   }
               }
               // Assigned for every loaded plot, added or not; a plot whose crops match on no
               // checked day ends with an empty list.
               item.TalhaoCulturas = permitidas;
           }

           // Already materialized, so the callers' further Where filters run in memory over this
           // collection.
           return talhoesAtivos.AsEnumerable();
           
       }
       else
       {
           // Besides the plot's own activation, inactivation and deletion checks, this branch
           // drops plots whose parent plot is deleted. Crops come back as loaded, without any
           // date, deletion or harvest filter.
           var talhoesResult = _repository.Context.Set<Talhao>()
               .AsNoTracking()
               .Include(i => i.CodTalhaoPaiNavigation)
               .Include(i => i.TalhaoCulturas)
               .ThenInclude(x => x.CodCulturaNavigation)
               .Where(w => w.CodPropriedade == visita.CodPropriedade

                           // talhão criado antes do mês
                           && w.DatAtivacao < nextRef

                           // ainda está ativo no mês
                           && (w.DatInativacao >= visita.DatReferencia || w.DatInativacao == null)

                           && w.DatExclusao == null
                           && w.CodTalhaoPai != null
                           && w.CodTalhaoPaiNavigation.DatExclusao == null);

           // The collection expression runs the query and returns a list.
           return [.. talhoesResult];
       }
       
   
   }

    /// <summary>
    /// Builds the rows for one item on one visit of a property, limited to one harvest when
    /// codSafra is given. For the hard-coded activity the rows are crop-level children plus
    /// plot-level parents. For any other activity they are saved entries plus one blank row per
    /// eligible plot without entries.
    /// </summary>
    public async Task<IEnumerable<SolvoRa.Application.Dtos.TabelasRateio.RateioItemsDto>> GetByVisitaItem(
        Guid idPropriedade,
        Guid codVisita,
        Guid codItem,
        Guid? codSafra)
    {
        // The technician record supplies the activity that drives the stage list and the
        // crop-level branch; without it no rows are built.
        PropriedadeTecnico? tecnicoPropriedade = await _repository.GetPropriedadeTecnico(idPropriedade);
        if (tecnicoPropriedade is null)
            return [];
        
        // Deleted and return visits (FlgRetorno true) are filtered out; an excluded or unknown
        // visit leaves this list empty, the loop below never runs and the method returns an empty
        // list.
        var visita = _repository.Context.Set<Visita>()
            .AsNoTracking()
            .Where(w => w.RowId == codVisita && w.DatExclusao == null && w.FlgRetorno != true)
            .ToList()
            .Select(s => new
            {
                s.RowId,
                s.CodPropriedade,
                s.DatReferencia
            }).ToList();

        // Reads the item's subgroup through its navigation; a missing or deleted item gives null.
        var subgrupo = await _repository.Context.Set<SolvoRa.Domain.Entities.Common.Item>()
            .AsNoTracking()
            .Include(i => i.CodSubGrupoNavigation)
            .Where(w => w.RowId == codItem
                        && w.DatExclusao == null)
            .Select(s => s.CodSubGrupoNavigation).FirstOrDefaultAsync();
        
        // A null subgroup passes Guid.Empty to the stage lookup, which matches none of the
        // SubGrupo sets and so yields no stages.
        Guid idSubgrupoValue = subgrupo != null ? subgrupo.RowId : Guid.Empty;
        
        // An activity without a value passes Guid.Empty, which matches neither hard-coded
        // activity, so the stage list is empty and no stage filter is applied.
        ArrayList estagios = RateioService.GetEstagiosPorItemRD(tecnicoPropriedade.CodAtividade.GetValueOrDefault(), idSubgrupoValue);
        
        var listItems = new List<RateioItem>();
        var listItemsPai = new List<RateioItem>();
        List<Guid> atividadesApenasProducaoVolumosas = new List<Guid>();
        atividadesApenasProducaoVolumosas.Add(new Guid("872D7585-8EBE-4176-B0E7-3068C79575BC"));
        atividadesApenasProducaoVolumosas.Add(new Guid("8B6D05C9-110A-4B99-9F07-A391D9CE1E7A"));
        atividadesApenasProducaoVolumosas.Add(new Guid("C2EF4CFE-33E3-4524-9192-29B31B1F4C54"));
        atividadesApenasProducaoVolumosas.Add(new Guid("8B6D05C9-110A-4B99-9F07-A391D9CE1E7A"));
        
        // Maps a subgroup code to the FlgPerenidadeAnual value plots must have: 275 keeps plots
        // with true, 277 and 278 keep plots with false, and any other code applies no filter.
        Dictionary<int, bool> mapSubgrupoVolumoso = new System.Collections.Generic.Dictionary<int, bool>();
        mapSubgrupoVolumoso.Add(275, true);
        mapSubgrupoVolumoso.Add(277, false);
        mapSubgrupoVolumoso.Add(278, false);
        // CodAtividadeNavigation is dereferenced here and below without a null check.
        // An item with no subgroup is not treated as volume-only.
        bool buscaSomenteVolumosa = atividadesApenasProducaoVolumosas.Contains(tecnicoPropriedade.CodAtividadeNavigation.RowId) && (subgrupo?.CodSubgrupo == 275 || subgrupo?.CodSubgrupo == 276);

        // listItems and listItemsPai are declared outside this loop and collect rows across every
        // visit it runs for.
        foreach (var visita_ in visita)
        {
            // Looks up this visit's Rateio for the item. When none exists, a new one with a fresh
            // RowId is built in memory only, so generated rows can carry its id in COD_RATEIO.
            var rateio = _repository.Entity.AsNoTracking()
                .FirstOrDefault(w => w.CodVisita == visita_.RowId
                                   && w.CodItem == codItem
                                   && w.DatExclusao == null)
                ?? new Rateio
                {
                    RowId = Guid.NewGuid(),
                    CodVisita = visita_.RowId,
                    CodItem = codItem,
                    DatReferencia = visita_.DatReferencia.Value
                };

            // A VisitaColuna for this item and visit may name a Rateio through CodRateio; when it
            // does, that Rateio replaces the one found above.
            var visita_coluna = await _repository.Context.Set<SolvoRa.Domain.Entities.Common.VisitaColuna>()
                .AsNoTracking()
                .Where(w => w.CodItem == codItem && w.CodVisita == visita_.RowId && w.DatExclusao == null)
                .FirstOrDefaultAsync();


            if (visita_coluna is not null && visita_coluna.CodRateio.HasValue)
            {
                // If the named Rateio is missing or deleted, another in-memory Rateio is built
                // with a new RowId, different from the one built above.
                rateio = await _repository.Entity.AsNoTracking()
                    .FirstOrDefaultAsync(w => visita_coluna.CodRateio == w.RowId
                                && w.DatExclusao == null)
                    ?? new Rateio
                    {
                        RowId = Guid.NewGuid(),
                        CodVisita = visita_.RowId,
                        CodItem = codItem,
                        DatReferencia = visita_.DatReferencia.Value
                    };
            }

            // Saved entries of the chosen Rateio, excluding deleted entries, a deleted Rateio and
            // deleted plots. A null codSafra keeps every harvest. An in-memory Rateio has no
            // entries, so this list is empty.
            var items = await _repository.Context.Set<RateioItem>().AsNoTracking()
                    .Include(i => i.CodRateioNavigation)
                    .Include(i => i.CodTalhaoNavigation)
                    .ThenInclude(r => r.TalhaoCulturas)
                    .Where(w => w.CodRateio == rateio.RowId
                        && w.DatExclusao == null
                        && w.CodRateioNavigation.DatExclusao == null
                        && w.CodTalhaoNavigation.DatExclusao == null
                        && (codSafra == null || w.CodSafra == codSafra))
                    .ToListAsync();
            
            
            foreach (var itemRateio in items)
            {
                // Copies crop id, harvest name, culture and status from the matching crop of the
                // entry's plot; an entry whose crop is not among the plot's crops keeps its loaded
                // values.
                var cultura = itemRateio.CodTalhaoNavigation.TalhaoCulturas.FirstOrDefault(w => w.RowId == itemRateio.CodTalhaoCultura);
                if (cultura is not null)
                {
                    itemRateio.CodTalhaoCultura = cultura.RowId;
                    itemRateio.NM_SAFRA_CULTURA = cultura.NmSafraCultura;
                    itemRateio.COD_CULTURA = cultura.CodCultura;
                    itemRateio.STATUS_CULTURA = cultura.StatusCultura;
                }
            }
            
            // A temporary Visita carries the property, month and activity into
            // GetTalhoesAtivosPorVisita and is used for nothing else except the activity
            // comparisons below.
            SolvoRa.Domain.Entities.Common.Visita visitaAnterior = new SolvoRa.Domain.Entities.Common.Visita();
            visitaAnterior.CodPropriedade = visita_.CodPropriedade;
            visitaAnterior.DatReferencia = visita_.DatReferencia.Value;
            visitaAnterior.CodAtividade = tecnicoPropriedade.CodAtividade;
            
            IEnumerable<Talhao> itensTalhoes;
            
            itensTalhoes = GetTalhoesAtivosPorVisita(visitaAnterior,codSafra);

            // With subgroup 275 only plots whose FlgPerenidadeAnual is true remain; with 277 or
            // 278 only plots whose flag is false remain.
            if (subgrupo != null && mapSubgrupoVolumoso.ContainsKey(subgrupo.CodSubgrupo))
            {
                // algumas CAFE estão marcadas como PerenidadeAnual = false, porém a produção é do ANO
                itensTalhoes = itensTalhoes.Where(w =>
                    w.FlgPerenidadeAnual == mapSubgrupoVolumoso[subgrupo.CodSubgrupo]);
            }

            // Each remaining plot gets a parent row whose RowId equals the plot's RowId, which is
            // how crop rows find it through COD_TALHAO_PARENT. This runs before the stage filter,
            // so parents are also made for plots that filter drops.
            foreach (var item in itensTalhoes)
            {
                listItemsPai.Add(new RateioItem()
                {
                    RowId = item.RowId,
                    CodTalhao = item.RowId,
                    NU_AREA_TALHAO = item.NuAreaTotal,
                    NM_TALHAO = item.NmTalhao,
                    NuQuantidade = 0,
                    VlrUnitario = 0,
                    isSaved = true
                });
            }

            // Stage filtering applies only outside the crop-level activity and only when the
            // activity and subgroup produced stages; a plot stays when its CodEstagioTalhao is in
            // the list.
            if (estagios.Count > 0 &&
                visitaAnterior.CodAtividade != Guid.Parse("7459BD73-9889-415F-BF8B-C668F2EC6040"))
            {
                itensTalhoes = [.. itensTalhoes.Where(w => estagios.Contains(w.CodEstagioTalhao))];
            }

            // Usar essa nova coluna que carrega a lista pra ver se tem os lancamentos 
            var listIdTalhoesComLancamento = items.Select(s => s.CodTalhao).ToList();

            // Plots with no saved entry in this Rateio. The query is deferred and enumerated only
            // in the final loop of this visit, against the stage-filtered itensTalhoes.
            var itensRemove = itensTalhoes.Where(w => !listIdTalhoesComLancamento.Contains(w.RowId));
            
            if (items is not null)
            {
                foreach (var item in items)
                {
                    // Observations are read with one query per saved entry.
                    var list_comentarios_nao_lidos = await _repository.Context.Set<RateioItemObservacao>()
                        .AsNoTracking()
                        .Where(w => w.CodRateioItem == item.RowId)
                        .ToListAsync();

                    // colunas stays null for an entry with no observations, and the loop below
                    // then has nothing to iterate. When one column has several observations, the
                    // first one read sets FLG_TEM_COMENTARIOS_NAO_LIDOS, true when its DatLeitura
                    // is null.
                    IDictionary<string, Domain.Entities.TabelasRateio.Col> colunas = list_comentarios_nao_lidos.Count > 0
                        ? new Dictionary<string, Domain.Entities.TabelasRateio.Col>()
                        : null;

                    foreach (var comentario in list_comentarios_nao_lidos)
                    {
                        if (!colunas.ContainsKey(comentario.NomColuna))
                        {
                            colunas.Add(comentario.NomColuna, new Domain.Entities.TabelasRateio.Col
                            {
                                FLG_TEM_COMENTARIOS_NAO_LIDOS = comentario.DatLeitura is null
                            });
                        }
                    }

                    // Display fields come from the loaded plot; NM_CULTURA receives the plot name
                    // as well.
                    item.NM_TALHAO = item.CodTalhaoNavigation.NmTalhao;
                    item.NU_AREA_TALHAO = item.CodTalhaoNavigation.NuAreaTotal;
                    item.NM_CULTURA = item.CodTalhaoNavigation.NmTalhao;
                    item.isSaved = true;
                    item.COLUNAS = colunas;

                    // In the crop-level activity each saved entry becomes a child under a plot
                    // parent. The parent is created here when the plot was not among the eligible
                    // plots, for example when it was filtered out by perenidade.
                    if (visitaAnterior.CodAtividade == Guid.Parse("7459BD73-9889-415F-BF8B-C668F2EC6040"))
                    {
                        RateioItem? parent = listItemsPai.FirstOrDefault(w => w.RowId == item.CodTalhao);
                        if (parent is null)
                        {
                            parent = new RateioItem
                            {
                                RowId = item.CodTalhao.Value,
                                CodTalhao = item.CodTalhao,
                                NU_AREA_TALHAO = item.CodTalhaoNavigation.NuAreaTotal,
                                NM_TALHAO = item.CodTalhaoNavigation.NmTalhao,
                                NuQuantidade = 0,
                                VlrUnitario = 0,
                                isSaved = true
                            };
                            listItemsPai.Add(parent);
                        }

                        // FATOR_PROPORCIONAL is the crop's length in days times the plot area: 90
                        // days on a plot of area 2.5 gives 225. DatInativacao.Value throws when
                        // the matched crop has no inactivation date.
                        TalhaoCultura? cultura = item.CodTalhaoNavigation.TalhaoCulturas.FirstOrDefault(w =>
                            w.RowId == item.CodTalhaoCultura);
                        if (cultura is not null)
                        {
                            DateTime dtI = cultura.DatInativacao.Value;
                            TimeSpan diffResult = dtI - cultura.DatAtivacao;
                            item.FATOR_PROPORCIONAL = Convert.ToDecimal(diffResult.TotalDays) *
                                                      item.NU_AREA_TALHAO;
                            item.NU_AREA_PLANTADA = cultura.NuAreaPlantada;
                        }

                        // The child points at its parent by plot id, matching the parent's RowId
                        // set above.
                        item.COD_TALHAO_PARENT = item.CodTalhao;

                        // The parent sums quantities. Its unit price is the plot entries' total
                        // value over their total quantity, as in GetRateioVolumoso: 10 at 3 and
                        // 30 at 5 give 180 / 40 = 4.5. A summed quantity of zero gives zero.
                        parent.NuQuantidade += item.NuQuantidade;
                        var doTalhao = items.Where(w => w.CodTalhao == item.CodTalhao);
                        parent.VlrUnitario = doTalhao.Sum(s => s.NuQuantidade) == 0 ? 0 :
                            doTalhao.Sum(s => s.NuQuantidade * s.VlrUnitario) / doTalhao.Sum(s => s.NuQuantidade);
                    }

                    // Saved entries are added for every activity, after any parent bookkeeping.
                    listItems.Add(item);
                }
            }

            // Adds blank crop rows for crops active in the month that have no row yet.
            if (visitaAnterior.CodAtividade == Guid.Parse("7459BD73-9889-415F-BF8B-C668F2EC6040"))
            {
                foreach (var item in itensTalhoes)
                {
                    // A crop qualifies when it has an OrdemCultura or is flagged as volume
                    // production, is not deleted and overlaps the visit month. CulturaAtivaNoMes
                    // rejects crops with no inactivation date, so DatInativacao.Value below always
                    // has a value.
                    var culturasAtivas = item.TalhaoCulturas.Where(w =>
                        (w.OrdemCultura.HasValue || w.FlgProducaoVolumoso.GetValueOrDefault())
                        && !w.DatExclusao.HasValue
                        && CulturaAtivaNoMes(w.DatAtivacao, w.DatInativacao, visita_.DatReferencia.Value));

                    // Blank crop rows are added only when the plot has fewer saved entries than
                    // qualifying crops. With 1 saved entry and 2 qualifying crops, only the crop
                    // without a row gets one.
                    if (items.Where(w => w.CodTalhao == item.RowId).Count() < culturasAtivas.Count())
                    {
                        foreach (var tCultura in culturasAtivas)
                        {
                            // A crop already referenced by any listed row is skipped, so a crop
                            // never gets both a saved and a blank row.
                            if (!listItems.Any(a => a.CodTalhaoCultura == tCultura.RowId))
                            {
                                DateTime dtI = tCultura.DatInativacao.Value;
                                TimeSpan diffResult = dtI - tCultura.DatAtivacao;
                                // Same proportional factor as for saved entries: crop days times
                                // plot area.
                                decimal fatorProporcional = Convert.ToDecimal(diffResult.TotalDays) * item.NuAreaTotal; 
                                listItems.Add(new RateioItem()
                                {
                                    RowId = Guid.NewGuid(),
                                    CodTalhao = item.RowId,
                                    COD_ITEM = codItem,
                                    COD_VISITA = visita_.RowId,
                                    COD_RATEIO = rateio.RowId,
                                    NM_TALHAO = item.NmTalhao,
                                    COD_TALHAO_PARENT = tCultura.CodTalhao,
                                    NU_AREA_TALHAO = item.NuAreaTotal,
                                    FATOR_PROPORCIONAL =  fatorProporcional,
                                    NM_SAFRA_CULTURA = tCultura.NmSafraCultura,
                                    COD_CULTURA = tCultura.CodCultura,
                                    CodTalhaoCultura = tCultura.RowId,
                                    STATUS_CULTURA = tCultura.StatusCultura,
                                    NU_AREA_PLANTADA = tCultura.NuAreaPlantada,
                                    NuQuantidade = 0,
                                    VlrUnitario = 0,
                                    DatReferencia = visita_.DatReferencia.Value,
                                    isSaved = false
                                });
                            }
                        }
                    }
                }
            }
            
            // Adiciona os Talhoes que possuem alguma Cultura ATIVA e nao possuem Lancamentos (RateioItem) 
            foreach (var itemTalhao in itensRemove)
            {
                // Blank plot-level rows are added only outside the crop-level activity, which gets
                // its blank rows from the crop loop above instead.
                if (visitaAnterior.CodAtividade != Guid.Parse("7459BD73-9889-415F-BF8B-C668F2EC6040"))
                {
                    listItems.Add(new RateioItem()
                    {
                        RowId = Guid.NewGuid(),
                        CodTalhao = itemTalhao.RowId,
                        COD_VISITA = visita_.RowId,
                        COD_RATEIO = rateio.RowId,
                        NM_TALHAO = itemTalhao.NmTalhao,
                        NU_AREA_TALHAO = itemTalhao.NuAreaTotal,
                        NuQuantidade = 0,
                        VlrUnitario = 0,

                        DatReferencia = visita_.DatReferencia.Value,
                        isSaved = false
                    });
                }
            }
        }

        // Parents are appended last, and only those with at least one child row that are not
        // listed yet, so a plot with no crop rows shows no parent.
        if (listItems.Count > 0 &&
            tecnicoPropriedade.CodAtividadeNavigation.RowId == Guid.Parse("7459BD73-9889-415F-BF8B-C668F2EC6040"))
        {
            foreach (var itemParent in listItemsPai)
            {
                if (listItems.Any(w => w.COD_TALHAO_PARENT == itemParent.RowId)
                    && !listItems.Any(w => w.RowId == itemParent.RowId))
                {
                    listItems.Add(itemParent);
                }
            }
        }

        // Mapster maps each row to RateioItemsDto, keeping list order.
        return listItems.Adapt<List<RateioItemsDto>>();
    }

    /// <summary>
    /// Returns the plot stages an item's subgroup applies to, but only for the two hard-coded
    /// activities. Any other activity, or a subgroup in none of the SubGrupo sets, gives an empty
    /// list. A subgroup found in both checks gets ESTAGIO_RENOVACAOPRODUCAO twice, which does not
    /// affect the Contains check in GetByVisitaItem.
    /// </summary>
    private static System.Collections.ArrayList GetEstagiosPorItemRD(Guid atividade, Guid item)
    {
        System.Collections.ArrayList estagios = new System.Collections.ArrayList();
        if (new System.Guid("59050F95-F198-4457-AA12-99C8C5B4C7FC") == atividade || new System.Guid("6E3A76A8-FE41-4455-9567-9A35C2B73684") == atividade)
        {
            if (SolvoRa.Domain.Entities.Common.SubGrupo.SG_GESTAO_TECNICA.Contains(item) || SolvoRa.Domain.Entities.Common.SubGrupo.SG_PLANTIO.Contains(item) || SolvoRa.Domain.Entities.Common.SubGrupo.SG_MO_FAMILIAR.Contains(item))
            {
                estagios.Add(SolvoRa.Domain.Entities.Talhao.Talhao.ESTAGIO_FORMACAO);
                estagios.Add(SolvoRa.Domain.Entities.Talhao.Talhao.ESTAGIO_RENOVACAOPRODUCAO);
            }
            if (SolvoRa.Domain.Entities.Common.SubGrupo.SG_GESTAO_TECNICA.Contains(item) || SolvoRa.Domain.Entities.Common.SubGrupo.SG_MO_FAMILIAR.Contains(item) || SolvoRa.Domain.Entities.Common.SubGrupo.SG_ADUBACAO_VIA_SOLO.Contains(item) || SolvoRa.Domain.Entities.Common.SubGrupo.SG_ADUBACAO_VIA_FOLHA.Contains(item) || SolvoRa.Domain.Entities.Common.SubGrupo.SG_CONTROLE_PRAGAS_DOENCAS.Contains(item) || SolvoRa.Domain.Entities.Common.SubGrupo.SG_CONTROLE_PLANTAS_DANINHAS.Contains(item) || SolvoRa.Domain.Entities.Common.SubGrupo.SG_IRRIGACAO.Contains(item) || SolvoRa.Domain.Entities.Common.SubGrupo.SG_PODA_DESBROTA.Contains(item) || SolvoRa.Domain.Entities.Common.SubGrupo.SG_COLHEIRA.Contains(item) || SolvoRa.Domain.Entities.Common.SubGrupo.SG_POS_COLHEIRA.Contains(item) || SolvoRa.Domain.Entities.Common.SubGrupo.SG_COMERCIALIZACAO.Contains(item))
            {
                estagios.Add(SolvoRa.Domain.Entities.Talhao.Talhao.ESTAGIO_RENOVACAO);
                estagios.Add(SolvoRa.Domain.Entities.Talhao.Talhao.ESTAGIO_PRODUCAO);
                estagios.Add(SolvoRa.Domain.Entities.Talhao.Talhao.ESTAGIO_RENOVACAOPRODUCAO);
            }
        }

        return estagios;
    }

    /// <summary>
    /// Gives the same stages as GetEstagiosPorItemRD for the same inputs, with the activity check
    /// turned into an early return; GetRateioVolumoso calls this one.
    /// </summary>
    private static System.Collections.ArrayList getEstagiosPorItemRD(Guid atividade, Guid item)
    {
        System.Collections.ArrayList estagios = new System.Collections.ArrayList();
        bool atividadeComEstagios = System.Guid.Parse("59050F95-F198-4457-AA12-99C8C5B4C7FC") == atividade
                                    || System.Guid.Parse("6E3A76A8-FE41-4455-9567-9A35C2B73684") == atividade;
        if (!atividadeComEstagios)
            return estagios;

        bool formacao = SolvoRa.Domain.Entities.Common.SubGrupo.SG_GESTAO_TECNICA.Contains(item)
                        || SolvoRa.Domain.Entities.Common.SubGrupo.SG_PLANTIO.Contains(item)
                        || SolvoRa.Domain.Entities.Common.SubGrupo.SG_MO_FAMILIAR.Contains(item);
        if (formacao)
        {
            estagios.Add(SolvoRa.Domain.Entities.Talhao.Talhao.ESTAGIO_FORMACAO);
            estagios.Add(SolvoRa.Domain.Entities.Talhao.Talhao.ESTAGIO_RENOVACAOPRODUCAO);
        }

        bool producao = SolvoRa.Domain.Entities.Common.SubGrupo.SG_GESTAO_TECNICA.Contains(item)
                        || SolvoRa.Domain.Entities.Common.SubGrupo.SG_MO_FAMILIAR.Contains(item)
                        || SolvoRa.Domain.Entities.Common.SubGrupo.SG_ADUBACAO_VIA_SOLO.Contains(item)
                        || SolvoRa.Domain.Entities.Common.SubGrupo.SG_ADUBACAO_VIA_FOLHA.Contains(item)
                        || SolvoRa.Domain.Entities.Common.SubGrupo.SG_CONTROLE_PRAGAS_DOENCAS.Contains(item)
                        || SolvoRa.Domain.Entities.Common.SubGrupo.SG_CONTROLE_PLANTAS_DANINHAS.Contains(item)
                        || SolvoRa.Domain.Entities.Common.SubGrupo.SG_IRRIGACAO.Contains(item)
                        || SolvoRa.Domain.Entities.Common.SubGrupo.SG_PODA_DESBROTA.Contains(item)
                        || SolvoRa.Domain.Entities.Common.SubGrupo.SG_COLHEIRA.Contains(item)
                        || SolvoRa.Domain.Entities.Common.SubGrupo.SG_POS_COLHEIRA.Contains(item)
                        || SolvoRa.Domain.Entities.Common.SubGrupo.SG_COMERCIALIZACAO.Contains(item);
        if (producao)
        {
            estagios.Add(SolvoRa.Domain.Entities.Talhao.Talhao.ESTAGIO_RENOVACAO);
            estagios.Add(SolvoRa.Domain.Entities.Talhao.Talhao.ESTAGIO_PRODUCAO);
            estagios.Add(SolvoRa.Domain.Entities.Talhao.Talhao.ESTAGIO_RENOVACAOPRODUCAO);
        }

        return estagios;
    }

    /// <summary>
    /// Builds rows for volume-producing crops. Saved entries with a crop are grouped under a
    /// per-plot parent, every eligible plot gets a parent, and each volume crop without a row gets
    /// a blank child. The result is sorted by plot name.
    /// </summary>
    public async Task<List<RateioItensReturnDto>> GetRateioVolumoso(Guid codVisita, Guid codItem, Guid? codSafra = null)

    {
        try
        {
            // Loaded for its activity, which feeds the stage lookup and the temporary Visita built
            // for each pass below.
            var visita = await _repositoryVisita.Entity
                .AsNoTracking()
                .Include(i => i.CodAtividadeNavigation)
                .Where(w => w.DatExclusao == null && w.RowId == codVisita)
                .FirstOrDefaultAsync();

            // Same filters as the visit above plus FlgRetorno, projected with the activity id; a
            // return visit leaves this list empty, so no rows come back.
            var visitaProximoMesFiltro = _repositoryVisita.Entity
                .AsNoTracking()
                .Include(i => i.CodAtividadeNavigation)
                .Where(w => w.RowId == codVisita && w.DatExclusao == null && w.FlgRetorno != true)
                .ToList()
                .Select(s => new
                {
                    s.RowId,
                    s.CodPropriedade,
                    s.DatReferencia,
                    CodAtividade = s.CodAtividadeNavigation.RowId
                }).ToList();

            // The subgroup's CodSubgrupo selects the FlgPerenidadeAnual filter applied to the
            // plots.
            var subgrupo = _repositoryItem.Entity
                .AsNoTracking()
                .Where(w => w.RowId == codItem
                            && w.DatExclusao == null)
                .Include(i => i.CodSubGrupoNavigation)
                .Select(s => s.CodSubGrupoNavigation).FirstOrDefault();

            Guid subgrupoId = (subgrupo != null ? subgrupo.RowId : Guid.Empty);


            ArrayList estagios = getEstagiosPorItemRD(visita.CodAtividadeNavigation.RowId, subgrupoId);

            var listItems = new List<RateioItem>();

            List<RateioItem> listItemsPai = new List<RateioItem>();
            List<Guid> atividadesApenasProducaoVolumosas = new List<Guid>();
            atividadesApenasProducaoVolumosas.Add(new Guid("872D7585-8EBE-4176-B0E7-3068C79575BC"));
            atividadesApenasProducaoVolumosas.Add(new Guid("8B6D05C9-110A-4B99-9F07-A391D9CE1E7A"));
            atividadesApenasProducaoVolumosas.Add(new Guid("C2EF4CFE-33E3-4524-9192-29B31B1F4C54"));
            atividadesApenasProducaoVolumosas.Add(new Guid("8B6D05C9-110A-4B99-9F07-A391D9CE1E7A"));

            Dictionary<int, bool> mapSubgrupoVolumoso = new System.Collections.Generic.Dictionary<int, bool>();
            mapSubgrupoVolumoso.Add(275, true);
            mapSubgrupoVolumoso.Add(277, false);
            mapSubgrupoVolumoso.Add(278, false);

            // One pass per visit in the filtered list.
            foreach (var visita_ in visitaProximoMesFiltro)
            {
                // Rateio resolution matches GetByVisitaItem: the visit's own Rateio, replaced by
                // the one a VisitaColuna names, with a fresh in-memory Rateio whenever the lookup
                // finds nothing.
                var rateio = _repository.Entity.AsNoTracking()
                    .FirstOrDefault(w => w.CodVisita == visita_.RowId
                                && w.CodItem == codItem
                                && w.DatExclusao == null)
                    ?? new Rateio
                    {
                        RowId = Guid.NewGuid(),
                        CodVisita = visita_.RowId,
                        CodItem = codItem,
                        DatReferencia = visita_.DatReferencia.Value
                    };

                var visita_coluna = _repositoryVisitaColuna.Entity
                    .AsNoTracking()
                    .Where(w => w.CodItem == codItem && w.CodVisita == visita_.RowId && w.DatExclusao == null)
                    .FirstOrDefault();


                if (visita_coluna is not null && visita_coluna.CodRateio.HasValue)
                {
                    rateio = _repository.Entity.AsNoTracking()
                        .FirstOrDefault(w => visita_coluna.CodRateio == w.RowId
                                    && w.DatExclusao == null)
                        ?? new Rateio
                        {
                            RowId = Guid.NewGuid(),
                            CodVisita = visita_.RowId,
                            CodItem = codItem,
                            DatReferencia = visita_.DatReferencia.Value
                        };
                }

                // Entries also load CodTalhaoCulturaNavigation, the source of their planted area
                // below.
                var items = _repositoryRateioItem.Entity.AsNoTracking()
                    .Include(i => i.CodRateioNavigation)
                    .Include(i => i.CodTalhaoNavigation)
                    .Include(i => i.CodTalhaoCulturaNavigation)
                    .Where(w => w.CodRateio == rateio.RowId
                                && w.DatExclusao == null
                                && w.CodRateioNavigation!.DatExclusao == null
                                && w.CodTalhaoNavigation!.DatExclusao == null
                                && (codSafra == null || w.CodSafra == codSafra))
                    .ToList();


                // The temporary Visita takes the loaded visit's activity, which decides the branch
                // GetTalhoesAtivosPorVisita runs.
                SolvoRa.Domain.Entities.Common.Visita _visita = new Visita()
                {
                    CodPropriedade = visita_.CodPropriedade,
                    DatReferencia = visita_.DatReferencia.Value,
                    CodAtividade = visita.CodAtividade
                };
                var itensTalhoes = GetTalhoesAtivosPorVisita(_visita,  codSafra);

                if (subgrupo != null && mapSubgrupoVolumoso.ContainsKey(subgrupo.CodSubgrupo))
                {
                    itensTalhoes = itensTalhoes.Where(w => w.FlgPerenidadeAnual == mapSubgrupoVolumoso[subgrupo.CodSubgrupo]);
                }

                // itensAgrupados holds one parent per plot built from saved crop entries;
                // totalPorTalhao accumulates quantity times unit price per plot for the weighted
                // parent price.
                Collection<RateioItem> itensAgrupados = new Collection<RateioItem>();
                Dictionary<Guid?, decimal> totalPorTalhao = new Dictionary<Guid?, decimal>();

                foreach (var item in items)
                {
                    // Crop and culture are read with one query per entry, tracked, to build the
                    // label.
                    var cultura = await _repositoryRateioItem.Context.Set<TalhaoCultura>()
                        .Include(i => i.CodCulturaNavigation)
                        .FirstOrDefaultAsync(w => w.RowId == item.CodTalhaoCultura);

                    item.NM_TALHAO = item.CodTalhaoNavigation.NmTalhao;
                    item.NU_AREA_TALHAO = item.CodTalhaoNavigation.NuAreaTotal;
                    // Planted area is 0 when the entry has no crop navigation.
                    item.NU_AREA_PLANTADA = item.CodTalhaoCulturaNavigation is null
                        ? 0
                        : item.CodTalhaoCulturaNavigation.NuAreaPlantada;
                    // The label is the culture name followed by activation and inactivation months
                    // in MM/yyyy; no crop gives an empty label, and a null inactivation leaves the
                    // label ending after " a ".
                    item.NM_CULTURA = (cultura is not null ? cultura.CodCulturaNavigation.NmCultura : "") +
                         (cultura is not null
                             ? " - " + cultura.DatAtivacao.ToString("MM/yyyy") + " a " +
                               cultura.DatInativacao?.ToString("MM/yyyy")
                             : "");


                    item.isSaved = true;
                    // Each plot's running total starts at zero the first time an entry for it is
                    // seen.
                    if (!totalPorTalhao.ContainsKey(item.CodTalhao.GetValueOrDefault()))
                    {
                        totalPorTalhao.Add(item.CodTalhao, 0);
                    }

                    // Entries without a crop are neither grouped nor linked and keep the
                    // COD_TALHAO_PARENT they were loaded with.
                    if (item.CodTalhaoCultura != null)
                    {
                        // The parent is the grouped row for this plot with no parent of its own.
                        // The first crop entry of a plot creates it with that entry's quantity and
                        // price, and later entries only add their quantity.
                        var _item = itensAgrupados.FirstOrDefault(f => f.COD_TALHAO_PARENT == null && f.CodTalhao == item.CodTalhao);
                        if (_item is null)
                        {
                            _item = new RateioItem
                            {
                                RowId = Guid.NewGuid(),
                                CodTalhao = item.CodTalhao,
                                COD_VISITA = visita_.RowId,
                                CodRateio = rateio.RowId,
                                NM_TALHAO = item.NM_TALHAO,
                                NU_AREA_TALHAO = item.CodTalhaoNavigation.NuAreaTotal,
                                NuQuantidade = item.NuQuantidade,
                                VlrUnitario = item.VlrUnitario,

                                DatReferencia = visita_.DatReferencia.Value,
                                isSaved = false,
                            };
                            itensAgrupados.Add(_item);
                        }
                        else
                        {
                            _item.NuQuantidade += item.NuQuantidade;
                        }

                        // Weighted average: 10 at 3 and 30 at 5 give a total of 30 + 150 = 180
                        // over quantity 40, so the unit price is 4.5. A summed quantity of zero
                        // gives a unit price of zero.
                        totalPorTalhao[item.CodTalhao] =
                            totalPorTalhao[item.CodTalhao] + (item.NuQuantidade * item.VlrUnitario);
                        _item.VlrUnitario = _item.NuQuantidade == 0 ? 0 : totalPorTalhao[item.CodTalhao] / _item.NuQuantidade;
                        // Each grouped entry points to its parent's newly generated RowId.
                        item.COD_TALHAO_PARENT = _item.RowId;
                    }
                }

                // Parents are listed before their children; the final sort by NM_TALHAO decides
                // the returned order.
                listItems.AddRange(itensAgrupados);
                listItems.AddRange(items);

                foreach (var itemTalhao in itensTalhoes)
                {
                    // Any listed row for the plot with a null COD_TALHAO_PARENT serves as parent;
                    // only when none exists is a blank parent added.
                    var itemPai = listItems.FirstOrDefault(a => a.CodTalhao == itemTalhao.RowId && a.COD_TALHAO_PARENT == null);
                    if (itemPai is null)
                    {
                        itemPai = new RateioItem()
                        {
                            RowId = Guid.NewGuid(),
                            CodTalhao = itemTalhao.RowId,
                            COD_VISITA = visita_.RowId,
                            CodRateio = rateio.RowId,
                            NM_TALHAO = itemTalhao.NmTalhao,
                            NU_AREA_TALHAO = itemTalhao.NuAreaTotal,
                            NuQuantidade = 0,
                            VlrUnitario = 0,

                            DatReferencia = visita_.DatReferencia.Value,
                            isSaved = false
                        };
                        listItems.Add(itemPai);
                    }

                    // Only crops that are not deleted and are flagged FlgProducaoVolumoso get
                    // child rows.
                    var culturasVolumosas = itemTalhao.TalhaoCulturas
                        .Where(w => w.DatExclusao == null && w.FlgProducaoVolumoso.GetValueOrDefault())
                        .ToList();

                    // A plot with no volume crops still shows the culture name of its
                    // CULTURA_ATIVA on the parent, when that crop and its culture are set.
                    if (culturasVolumosas.Count() == 0
                        && itemTalhao.CULTURA_ATIVA != null
                        && itemTalhao.CULTURA_ATIVA.CodCulturaNavigation != null)
                    {
                        itemPai.NM_CULTURA = itemTalhao.CULTURA_ATIVA.CodCulturaNavigation.NmCultura;
                    }

                    foreach (var tCultura in culturasVolumosas)
                    {
                        // Skipped when a listed row already references the crop through
                        // CodTalhaoCultura.
                        if (!listItems.Any(a => a.CodTalhaoCultura == tCultura.RowId))
                        {
                            // DatInativacao.Value throws when the crop has no inactivation date.
                            // The factor is days times plot area: 30 days on a plot of area 4
                            // gives 120.
                            DateTime dtI = tCultura.DatInativacao.Value;
                            TimeSpan diffResult = dtI - tCultura.DatAtivacao;
                            decimal fatorProporcional = Convert.ToDecimal(diffResult.TotalDays) *
                                                        itemTalhao.NuAreaTotal;

                            listItems.Add(new RateioItem()
                            {
                                RowId = Guid.NewGuid(),
                                CodTalhao = itemTalhao.RowId,
                                COD_ITEM = codItem,
                                COD_VISITA = visita_.RowId,
                                CodRateio = rateio.RowId,
                                NM_TALHAO = itemTalhao.NmTalhao,
                                COD_TALHAO_PARENT = itemPai.RowId,
                                NU_AREA_TALHAO = itemTalhao.NuAreaTotal,
                                FATOR_PROPORCIONAL = fatorProporcional,
                                NM_CULTURA = tCultura?.CodCulturaNavigation.NmCultura +
                                             (tCultura is not null
                                                 ? " - " + tCultura?.DatAtivacao.ToString("MM/yyyy") +
                                                   " a " + tCultura?.DatInativacao?.ToString("MM/yyyy")
                                                 : ""),
                                COD_CULTURA = tCultura.CodCultura,
                                COD_TALHAO_CULTURA = tCultura.RowId,
                                STATUS_CULTURA = tCultura.StatusCultura,
                                NU_AREA_PLANTADA = tCultura.NuAreaPlantada,
                                NuQuantidade = 0,
                                VlrUnitario = 0,
                                DatReferencia = visita_.DatReferencia.Value,
                                isSaved = false
                            });
                        }
                    }
                }
            }

            // OrderBy is stable, so rows sharing a plot name keep the order in which they were
            // added.
            var dtoResult = listItems.OrderBy(o => o.NM_TALHAO).Adapt<List<RateioItensReturnDto>>();
            return dtoResult;
        }
        catch (Exception e)
        {
            // Any failure is rethrown as a new plain Exception that carries only the original
            // message.
            throw new Exception((e.Message));
        }
    }
}
