/*
 * Builds the visit data sent to the app and the monthly indicator reports for a property, all read
 * through the `_repository` context and, for activity items, `atividadeRepository`.
 * `ListByPropriedadeId`, `ListByYear` and `GetById` map `Visita` entities to DTOs with Mapster,
 * convert the start and end times to local time, and keep only unread observations written by
 * someone other than the property's technician. `GetById` also merges the activity's apportioned
 * items with the column values already recorded on the visit. `GetIndicadorProducaoRenda` and
 * `GetIndicadorVisita` group `VisitaColuna` rows by item and by "MM/yyyy" month, then add
 * zero-valued months for visits that have no value for an item. `CalcularValor` supplies every
 * numeric value, from a column's upper and lower limits.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.RelatorioIR;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace SolvoRa.Application.Services;
public partial class VisitaService : IVisitaService
{
    /// <summary>
    /// Returns the property's visits that have both `FlgCanceladoFinalizado` and `FlgSncr` set,
    /// newest `DatCadastro` first. The technician link is read once, because every visit in the
    /// list belongs to the same property.
    /// </summary>
    public async Task<List<VisitaReturnDto>> ListByPropriedadeId(Guid propriedadeId)
    {
        // Only the first `PropriedadeTecnico` row for the property is used. When there is none, or
        // it has no technician, `COD_USUARIO_TECNICO_DESTINO` and `OBSERVACOES` keep whatever
        // `Adapt` put there.
        PropriedadeTecnico propriedadeTecnico = await _repository.Context.Set<PropriedadeTecnico>()
            .FirstOrDefaultAsync(w => w.CodPropriedade == propriedadeId);
        // The includes load the activity and the observations with the visits, so the loop below
        // filters `VisitaObservacao` in memory.
        List<Domain.Entities.Common.Visita> listaVisitas = await _repository.Context.Visita
            .Where(w => w.CodPropriedade == propriedadeId && w.FlgCanceladoFinalizado && w.FlgSncr)
            .OrderByDescending(x => x.DatCadastro)
            .Include(w => w.CodAtividadeNavigation)
            .Include(w => w.VisitaObservacao)
            .ToListAsync();


        List<VisitaReturnDto> retorno = [];
        foreach (Domain.Entities.Common.Visita item in listaVisitas)
        {
            VisitaReturnDto visitaDto = item.Adapt<VisitaReturnDto>();
            // The null-conditional call leaves a missing time as null; other values are converted
            // with the server's time zone.
            visitaDto.DHT_INI_VISITA = visitaDto.DHT_INI_VISITA?.ToLocalTime();
            visitaDto.DHT_FIM_VISITA = visitaDto.DHT_FIM_VISITA?.ToLocalTime();
            if (propriedadeTecnico?.CodUsuarioTecnico is not null)
            {
                visitaDto.COD_USUARIO_TECNICO_DESTINO = propriedadeTecnico.CodUsuarioTecnico.Value;
                // Keeps observations that are unread (no `DatLeitura`) and were not written by the
                // technician, oldest first. For example, if technician T has an unread note, user
                // U a read note and U an unread note, only U's unread note remains.
                visitaDto.OBSERVACOES =
                [
                    .. item.VisitaObservacao
                      .Where(w => !w.DatLeitura.HasValue &&
                      w.CodUsuario != propriedadeTecnico.CodUsuarioTecnico)
                      .Select(s => s.Adapt<ObservacaoReturnDto>()).OrderBy(x => x.DAT_CADASTRO)
                ];
            }
            retorno.Add(visitaDto);
        }

        return retorno;
    }

    /// <summary>
    /// Returns one month of visits for user `idProfile`, newest `DatVisita` first, skipping
    /// cancelled/finished and deleted visits. Each visit then gets its own `PropriedadeTecnico`
    /// query, which fills the destination fields only when `idProfile` is the technician of that
    /// visit's property.
    /// </summary>
    public async Task<List<VisitaByMonthReturnDto>> ListByYear(DateTime dateTime, Guid idProfile)
    {
        // Day 2 is used only so the date is valid. The month is then shifted back by one, so an
        // input of March searches February and an input of January searches December of the
        // previous year.
        DateTime date = new DateTime(
            year: dateTime.Year,
            month: dateTime.Month,
            day: 2).AddMonths(-1);

        // Month and year are tested separately against date.
        List<Domain.Entities.Common.Visita> lstVisitas =
             await _repository.Get(filter2: w =>
                        w.CodUsuario == idProfile &&
                        w.DatVisita.Value.Month == date.Month &&
                        w.DatVisita.Value.Year == date.Year &&
                        w.FlgCanceladoFinalizado == false &&
                        w.DatExclusao == null, orderByDescending: o => o.DatVisita!, tracking: false);

        // Each entity is mapped, time-adjusted and added in the order the query returned, so the
        // result keeps the descending `DatVisita` order.
        List<VisitaByMonthReturnDto> retorno = [];

        foreach (Domain.Entities.Common.Visita item in lstVisitas)
        {
            VisitaByMonthReturnDto monthReturnDto = item.Adapt<VisitaByMonthReturnDto>();
            monthReturnDto.DHT_INI_VISITA = monthReturnDto.DHT_INI_VISITA?.ToLocalTime();
            monthReturnDto.DHT_FIM_VISITA = monthReturnDto.DHT_FIM_VISITA?.ToLocalTime();
            PropriedadeTecnico? propriedadeTecnico = await _repository.Context.Set<PropriedadeTecnico>()
                .Include(i => i.IdContaUsuarioNavigation)
                .Include(i => i.NomUsuarioNavigation)
                .FirstOrDefaultAsync(f => f.CodUsuarioTecnico == idProfile && f.CodPropriedade == item.CodPropriedade);
            if (propriedadeTecnico != null)
            {
                // The lookup matched `CodUsuarioTecnico` to `idProfile`, so the value read here is
                // `idProfile` itself.
                monthReturnDto.COD_USUARIO_TECNICO_DESTINO = propriedadeTecnico.CodUsuarioTecnico!.Value;
                monthReturnDto.OBSERVACOES =
                [
                    .. item.VisitaObservacao
                      .Where(w => !w.DatLeitura.HasValue && w.CodUsuario != propriedadeTecnico.CodUsuarioTecnico)
                      .Select(s => s.Adapt<ObservacaoReturnDto>()).OrderBy(x => x.DAT_CADASTRO)
                ];

                // Uses the account's name when `IdContaUsuario` is set and not `Guid.Empty`, and
                // otherwise the user navigation's name. A missing navigation or name gives "".
                monthReturnDto.NOM_USUARIO_DESTINO = (propriedadeTecnico.IdContaUsuario.HasValue && propriedadeTecnico.IdContaUsuario.Value != Guid.Empty)
                    ? propriedadeTecnico.IdContaUsuarioNavigation?.NomNome ?? ""
                    : propriedadeTecnico?.NomUsuarioNavigation?.NomNome ?? "";
            }
            retorno.Add(monthReturnDto);
        }

        return retorno;
    }

    /// <summary>
    /// Loads one visit with its activity categories, property, characteristics, column groups,
    /// indicators and observations, without change tracking. Returns null when no visit has `RowId`
    /// equal to `visitaId`.
    /// </summary>
    public async Task<VisitaReturnDto> GetById(Guid visitaId)
    {

        Domain.Entities.Common.Visita visita = await _repository.Context.Visita
            .Where(w => w.RowId == visitaId)
            .Include(i => i.CodAtividadeNavigation).ThenInclude(i2 => i2.AtividadeCategoria).ThenInclude(i2 => i2.Categoria)
            .Include(w => w.CodPropriedadeNavigation)
            .Include(i => i.VisitaCaracteristica)
            .Include(i => i.VisitaColuna).ThenInclude(i => i.VisitaColunaFilha).ThenInclude(f => f.Coluna)
            .Include(i => i.VisitaIndicadorProducaoRenda)
            .Include(i => i.VisitaObservacao)
            .AsNoTracking()
            .FirstOrDefaultAsync();

        if (visita == null)
        {
            return null!;
        }

        // Everything not rebuilt below (property, characteristics, indicators) starts from this
        // Mapster copy of the loaded graph.
        VisitaReturnDto visitaDto = visita.Adapt<VisitaReturnDto>();
        visitaDto.DHT_INI_VISITA = visitaDto.DHT_INI_VISITA?.ToLocalTime();
        visitaDto.DHT_FIM_VISITA = visitaDto.DHT_FIM_VISITA?.ToLocalTime();
        // A visit without an activity gets an empty id, so its items are skipped.
        Guid id = visitaDto.COD_ATIVIDADE ?? Guid.Empty;

        if (id != Guid.Empty)
        {
            // Keys the visit's top-level columns (those without `CodVisitaColunaOri`) by item.
            // When several columns share an item, only the first of its group is kept, so two
            // columns for item A give one entry for A.
            Dictionary<Guid, VisitaColunaItemDto> mappedItens = visita.VisitaColuna
                   .Where(w => w.CodVisitaColunaOri == null)
                   .Select(s => s.Adapt<VisitaColunaItemDto>())
                   .GroupBy(g => g.COD_ITEM)
                   .ToDictionary(k => k.Key, v => v.FirstOrDefault());

            // The activity item query built next stays an `IQueryable` until a branch enumerates
            // it. It keeps only `FLG_RATEIO` items, marks `TIP_ITEM` "T" when the item has no
            // `NomTabela` and "L" otherwise, and takes `FILTROS` from item properties not tied to
            // a property.
            if (mappedItens != null)
            {

                // Alterado o mapeamento para GetAtividadeItensEntity, pois aqui só é montada a visita.
                // Metodo GetByAtividadeId monta os dados da atividade
                IQueryable<AtividadeItemReturnDto> atividadeItemReturnDto = atividadeRepository.Context
                    .GetAtividadeItensEntity(id)
                    .Select(item => new AtividadeItemReturnDto()
                    {
                        COD_ATIV_ITEM = Guid.Empty,
                        COD_ITEM = item.CodItem,
                        NOM_ITEM = item.CodItemNavigation.NomItem,
                        NOM_ITEM_DETALHADO = item.CodItemNavigation.NomItemDetalhado,
                        FLG_RATEIO = item.FlgRateio,
                        FLG_OBRIGATORIO = item.FlgObrigatorio,
                        FLG_DECIMAL = item.FlgDecimal,
                        NUM_MAX_CARACTERE = item.CodItemNavigation.NumMaxCaractere,
                        TIP_ITEM = item.CodItemNavigation.NomTabela == null ? "T" : "L",
                        NOM_TABELA = item.CodItemNavigation.NomTabela,
                        NOM_SCHEMA = item.CodItemNavigation.NomSchema,
                        NOM_ORDENACAO = item.NomOrdenacao,
                        NOM_CLASSIFICACAO = item.CodItemNavigation.CodItemNavigation.NomItem,
                        UNI_MEDIDA = item.CodItemNavigation.UniMedida,
                        FILTROS = item.CodItemNavigation.ItemPropriedade
                            .Where(w => w.CodPropriedade == null)
                            .Select(s => s.Adapt<ItemPropriedadeReturnDto>()).ToList()
                    }).Where(m => m.FLG_RATEIO == true);

                // Alteraçõa para pegar o codigos das colunas agrupados, 
                // pois o metodo de jahModificado de procura nesse campo
                List<Guid> vsId = [.. visita.VisitaColuna
                    .Where(w => w.CodVisitaColunaOri != null)
                    .Select(s => s.CodVisitaColunaOri.GetValueOrDefault())];

                // The ordering depends on the technician lookup below: priority descending then
                // name when a technician link exists, item code otherwise.
                IOrderedQueryable<AtividadeItemReturnDto> atividadeItemReturn;

                // The first technician link of the visit's property, or null. It decides both the
                // observation filter and which branch builds `ITENS_VISITA`.
                PropriedadeTecnico proptec = await _repository.Context.Set<PropriedadeTecnico>()
                    .Where(w => w.CodPropriedade == visita.CodPropriedade).FirstOrDefaultAsync();

                // The `proptec != null` term makes `OBSERVACOES` empty when the property has no
                // technician link. Otherwise it keeps unread notes written by anyone other than
                // that technician, oldest first.
                visitaDto.OBSERVACOES =
                [
                    .. visita.VisitaObservacao
                      .Where(a => !a.DatLeitura.HasValue && proptec != null &&
                      a.CodUsuario != proptec.CodUsuarioTecnico)
                      .Select(s => s.Adapt<ObservacaoReturnDto>()).OrderBy(x => x.DAT_CADASTRO)
                ];

                if (proptec != null)
                {
                    // Items with higher `PRIORIDADE_ORDENACAO` come first; ties are ordered by
                    // `NOM_ITEM`.
                    atividadeItemReturn = atividadeItemReturnDto
                        .OrderByDescending(o => o.PRIORIDADE_ORDENACAO)
                        .ThenBy(t => t.NOM_ITEM);
                    // Each activity item becomes one visit item. A column already recorded for
                    // that item is reused; otherwise a new DTO is made with the visit's property
                    // (`Guid.Empty` if none), `FLG_RESGATE` false and no columns.
                    visitaDto.ITENS_VISITA = [.. atividadeItemReturn.AsEnumerable().Select(item =>
                    {
                        VisitaColunaItemDto visitaItem = (mappedItens.TryGetValue(item.COD_ITEM, out VisitaColunaItemDto? existingVisita)
                            ? existingVisita
                            : new VisitaColunaItemDto
                            {
                                COD_PROPRIEDADE = visita.CodPropriedade == null ? Guid.Empty : visita.CodPropriedade.GetValueOrDefault(),
                                COD_ITEM = item.COD_ITEM,
                                FLG_RESGATE = false,
                                PRIORIDADE_ORDENACAO = item.PRIORIDADE_ORDENACAO,
                                COLUNAS = [],
                                FLG_RATEIO = item.FLG_RATEIO,
                                NUM_MES_REFERENCIA = item.NUM_MES_REFERENCIA
                            }) ?? new VisitaColunaItemDto();

                        if (visitaItem != null)
                        {
                            // Mapster copies the activity item's matching members onto the visit
                            // item, so fields present on both take the activity's values.
                            item.Adapt(visitaItem);
                            // Lists the `CoColuna` of every child column under visit columns whose
                            // children belong to one of the grouped ids in `vsId`. The filter does
                            // not look at the item, so each item receives the same list.
                            visitaItem.VISITA_COLUNA_FILHA = [..visita.VisitaColuna
                            .Where(jahModificado => jahModificado.VisitaColunaFilha.Any(w => vsId.Contains(w.CodVisitaColuna!.Value)))
                            .SelectMany(s => s.VisitaColunaFilha.Select(v => v.Coluna.CoColuna))];

                            // CoColunas recebe da atividade os registros que ja existem 
                             List<ColunaItemDto> coColunas = item.COLUNAS;

                            // percorre as colunas da Atividade e as que ainda não estejam na Lista das coColunas, 
                            // acrescenta na lista que sera enviada para o App
                            coColunas.AddRange(visita.VisitaColuna
                                .Where(w => w.CodItem == item.COD_ITEM &&
                                    w != null && w.CodVisitaColunaOri == null &&
                                    w.AnexoColunaOri == null &&
                                    !w.VisitaColunaFilha.Any() &&
                                    !coColunas.Any(s => s.CO_COLUNA == (w.CodColuna != null ? w.CodColuna : w.Coluna.CoColuna)))
                                    .Select(s => new ColunaItemDto(
                                        s.CodColuna,
                                        ((int?)CalcularValor(s.ValLimiteSuperior, s.ValLimiteInferior, item.FLG_DECIMAL))
                                        ?? Convert.ToInt32(s.Valor))));

                            // `coColunas` is the activity item's own `COLUNAS` list, so the
                            // `AddRange` above grows it in place before it is copied here. Added
                            // columns belong to this item, are top-level, have no origin
                            // attachment and no children, and do not repeat a code already present
                            // (`CodColuna`, or `Coluna.CoColuna` when that is null). Their value
                            // is the `CalcularValor` result cast to int, which truncates (limits
                            // 10 and 5 give 7.5, then 7). Only when both limits are null does it
                            // fall back to `Convert.ToInt32(Valor)`.
                            visitaItem.COLUNAS = [.. coColunas];
                        }
                        return visitaItem ?? new VisitaColunaItemDto();                        
                    })];
                }
                else
                {
                    // Without a technician link, items are ordered by code and returned as new
                    // DTOs with no recorded columns, so values saved on the visit are not merged
                    // in.
                    atividadeItemReturnDto = atividadeItemReturnDto
                     .OrderBy(o => o.COD_ITEM);

                    visitaDto.ITENS_VISITA = [.. atividadeItemReturnDto.AsEnumerable().Select(item =>
                    {

                        return new VisitaColunaItemDto()
                        {
                            COD_ITEM = item.COD_ITEM,
                            FLG_RESGATE = false,
                            PRIORIDADE_ORDENACAO = item.PRIORIDADE_ORDENACAO,
                            VISITA_COLUNA_FILHA = [],
                            FLG_RATEIO = item.FLG_RATEIO,
                            NUM_MES_REFERENCIA = item.NUM_MES_REFERENCIA,
                        };
                    })];
                }
            }
        }

        // The list is created on the first element through `??=`, so with no indicator rows the
        // property keeps the value set by `Adapt`.
        foreach (VisitaReturnDto.VISITA_INDICADOR_PRODUCAO_RENDA item in visita.VisitaIndicadorProducaoRenda.Select(s => s.Adapt<VisitaReturnDto.VISITA_INDICADOR_PRODUCAO_RENDA>()))
        {
            visitaDto.VISITA_INDICADOR_PRODUCAO_RENDA ??= [];
            visitaDto.VISITA_INDICADOR_PRODUCAO_RENDA.Add(item);
        }

        // Same pattern as the indicators: created on first use and appended in entity order.
        foreach (VisitaReturnDto.VISITA_CARACTERISTICA item in visita.VisitaCaracteristica.Select(s => s.Adapt<VisitaReturnDto.VISITA_CARACTERISTICA>()))
        {
            visitaDto.VISITA_CARACTERISTICA ??= [];
            visitaDto.VISITA_CARACTERISTICA.Add(item);
        }

        return visitaDto;
    }

    /// <summary>
    /// Returns an empty list unless an `ItemCaracteristica` links the revenue item
    /// `Indicadores.Receita` to `idPropriedade`. Otherwise it returns one entry per item, with one
    /// period per month.
    /// </summary>
    public async Task<List<RelIndicadorProducaoRendaReturnDto>?> GetIndicadorProducaoRenda(Guid idPropriedade, DateTime dataInicial, DateTime dataFinal)
    {
        Guid coItemReceita = Indicadores.Receita;

        if (!await _repository.Context.Set<ItemCaracteristica>()
           .AnyAsync(w => w.CodItem == coItemReceita && w.CodCaracteristica == idPropriedade))
        {
            return [];
        }

        // The property's characteristic items, left as a query so that it runs as a subquery
        // inside the column filter below.
        IQueryable<ItemCaracteristica> itensCaracteristica = _repository.Context.Set<ItemCaracteristica>()
            .Where(w => w.CodCaracteristica == idPropriedade);

        // Both bounds are normalized with `DataUtils.GetStartOfMonth`, and the filter below
        // includes both ends when comparing `DatReferencia`.
        dataInicial = DataUtils.GetStartOfMonth(dataInicial);
        dataFinal = DataUtils.GetStartOfMonth(dataFinal);

        // Selects leaf values only: no child columns, no origin group and no `CodVisitaUsuario`,
        // from non-cancelled visits of the property. Because of the `|| w.CodItem ==
        // coItemReceita` term, the revenue item passes whenever the property has any
        // characteristic row.
        List<Domain.Entities.Common.VisitaColuna> coluna = await _repository.Context.Set<Domain.Entities.Common.VisitaColuna>()
            .Include(i => i.CodVisitaNavigation)
            .Include(i => i.CodItemNavigation)
            .Include(i => i.VisitaColunaFilha)
            .AsNoTracking()
            .Where(w =>
            w.CodVisitaNavigation.DatReferencia >= dataInicial &&
            w.CodVisitaNavigation.DatReferencia <= dataFinal &&
            !w.CodVisitaNavigation.FlgCanceladoFinalizado &&
            w.CodVisitaNavigation.CodPropriedade == idPropriedade &&
            w.VisitaColunaFilha.Count == 0 &&
            w.CodVisitaColunaOri == null &&
            w.CodVisitaUsuario == null &&
             itensCaracteristica.Any(i =>
                // coItemReceita no filtro itenCaracteristica , para filtro de itens de indicadores
                // que estão no itensCaracteristica, 
                // '|| w.CodItem == coItemReceita' durarol usa pelo o 
                // codItemReceita para cair no ELSE durante avaliação do resultado
                // isso por se tratar de item de um indicador que está incluso na soma
                // para o calculo da Receita > coItemReceita
                (i.CodItem == w.CodItem || w.CodItem == coItemReceita) &&
                i.CodCaracteristica == idPropriedade) //Id da propriedade
            ).ToListAsync();

        // One entry per `COD_ITEM`, with periods keyed by the "MM/yyyy" string. A period is
        // created the first time a month appears for an item.
        List<RelIndicadorProducaoRendaReturnDto> indicadorReturn = [];

        // The query has no ordering, so when two rows share an item and a month, the one that
        // comes later in the list overwrites `VALOR` (for example 10 then 20 for March leaves 20).
        foreach (VisitaColuna item in coluna)
        {
            bool jexIndicadorRenda = indicadorReturn.Any(f => f.COD_ITEM == item.CodItem);
            // The month string is the key for every period comparison below, so two dates in the
            // same month fall into one period.
            string mesRef = item.CodVisitaNavigation.DatReferencia!.Value.ToString("MM/yyyy");

            if (!jexIndicadorRenda)
            {
                // Novo list
                indicadorReturn.Add(new RelIndicadorProducaoRendaReturnDto()
                {
                    COD_ITEM = item.CodItem,
                    SIG_MEDIDA = item.CodItemNavigation.UniMedida,
                    PERIODOS =
                    [
                        new RelIndicadorProducaoRendaReturnDto.PERIODOS()
                        {
                            DAT_REFERENCIA = mesRef,
                            VALOR = CalcularValor(item.ValLimiteSuperior, item.ValLimiteInferior, item.FlgDecimal)
                        }
                    ]
                });
            }
            else
            {
                // Item already present: if this month has no period yet, a new one is appended;
                // otherwise the existing period's value is replaced.
                if (!indicadorReturn.Exists(f => f.COD_ITEM == item.CodItem && f.PERIODOS.Any(f => f.DAT_REFERENCIA == mesRef)))
                {
                    indicadorReturn.Where(f => f.COD_ITEM == item.CodItem).First().PERIODOS.Add(new RelIndicadorProducaoRendaReturnDto.PERIODOS()
                    {
                        DAT_REFERENCIA = mesRef,
                        VALOR = CalcularValor(item.ValLimiteSuperior, item.ValLimiteInferior, item.FlgDecimal)
                    });
                }
                else
                {

                    // Replacement path: the month already exists for the item, so only `VALOR`
                    // changes and no period is added.
                    decimal? calcVal = CalcularValor(item.ValLimiteSuperior, item.ValLimiteInferior, item.FlgDecimal);

                    indicadorReturn.Where(f => f.COD_ITEM == item.CodItem).FirstOrDefault()!.PERIODOS.Where(f => f.DAT_REFERENCIA == mesRef).First()!.VALOR = calcVal;
                }
            }
        }

        // Value 0 data generator
        foreach (Visita visList in _repository.Context.Visita
            .Where(w =>
            w.DatReferencia >= dataInicial &&
            w.DatReferencia <= dataFinal &&
            !w.FlgCanceladoFinalizado)
            .Where(w => w.CodPropriedade == idPropriedade))
        {
            // Every non-cancelled visit of the property in the range gives each indicator a zero
            // period for its month when that month is missing. The loop walks a copy of the list,
            // and new periods are appended rather than sorted, so `PERIODOS` stays in insertion
            // order.
            foreach (RelIndicadorProducaoRendaReturnDto indicaList in [.. indicadorReturn])
            {
                if (!indicaList.PERIODOS.Any(w => w.DAT_REFERENCIA == visList.DatReferencia!.Value.ToString("MM/yyyy")))
                {
                    indicaList.PERIODOS.Add(new RelIndicadorProducaoRendaReturnDto.PERIODOS()
                    {
                        DAT_REFERENCIA = visList.DatReferencia!.Value.ToString("MM/yyyy"),
                        VALOR = 0
                    });
                }
            }
        }

        return indicadorReturn;
    }

    /// <summary>
    /// Works in two steps: it first collects the ids of qualifying `VisitaColuna` rows, then loads
    /// those rows with their navigations. The date range is shifted back one month, so a
    /// January–March filter covers December–February.
    /// </summary>
    public async Task<List<RelIndicadorProducaoRendaReturnDto>?> GetIndicadorVisita(FiltroBaseDto filtro)
    {
        Guid[] codVisitaNavigation;
        // The branch chooses whose item configuration counts. With a technician link it uses the
        // technician's account id when set and not empty, otherwise `CodUsuarioTecnico`; without a
        // link it uses `filtro.IdUsuario`.
        if (await _repository.Context.Exists<PropriedadeTecnico>(w => w.CodPropriedade == filtro.IdPropriedade))
        {
            // The link read here feeds the `CodTecnoPrestador` comparison in the id query below.
            PropriedadeTecnico propriedadeTecnico = await _repository.Context
                .FirstAsFetching<PropriedadeTecnico>(f => f.CodPropriedade == filtro.IdPropriedade);

            // Besides the leaf and grouping rules, an item must have a property-independent
            // `ItemPropriedade` for the chosen provider and must be among the property's
            // characteristic items.
            codVisitaNavigation = [.. _repository.Context.Set<VisitaColuna>()
                .Where(w =>
                !w.CodVisitaNavigation.FlgCanceladoFinalizado &&
                w.CodVisitaNavigation.DatReferencia >= filtro.DatInicial!.Value.AddMonths(-1) &&
                w.CodVisitaNavigation.DatReferencia <= filtro.DatFinal!.Value.AddMonths(-1) &&
                w.CodItemNavigation.ItemPropriedade.Any(w2 => w2.CodPropriedade == null &&
                (propriedadeTecnico.IdContaUsuario.HasValue && propriedadeTecnico.IdContaUsuario != Guid.Empty ?
                w2.CodTecnoPrestador == (Guid)(propriedadeTecnico.IdContaUsuario) : w2.CodTecnoPrestador == (Guid)(propriedadeTecnico.CodUsuarioTecnico))) &&
                _repository.Context.ItemCaracteristica.Any(a => a.CodCaracteristica == w.CodVisitaNavigation.CodPropriedade!.Value && a.CodItem == w.CodItem) &&
                w.CodVisitaNavigation.CodPropriedade == filtro.IdPropriedade &&
                w.VisitaColunaFilha.Count == 0 &&
                w.CodVisitaColunaOri == null &&   //Filtro pra grupo de colunas
                                                  // Filtro para não enviar indicadores sem colunas preenchidas, porem deve enviar sem a lista de periodo ou vazia
                (w.CodColuna != null || w.ValLimiteInferior != null || w.ValLimiteSuperior != null || w.AnexoColuna.Any(w => w.Guid1 != null)))
                .Include(i => i.CodVisitaNavigation)
                .AsNoTracking()
                .Select(s => s.CodVisitaColuna)];
        }
        else
        {
            // Same conditions as the technician branch, except that the provider must equal
            // `filtro.IdUsuario`.
            codVisitaNavigation = [.. _repository.Context.Set<VisitaColuna>()
            .Where(w =>
            !w.CodVisitaNavigation.FlgCanceladoFinalizado &&
            w.CodVisitaNavigation.DatReferencia >= filtro.DatInicial!.Value.AddMonths(-1) &&
            w.CodVisitaNavigation.DatReferencia <= filtro.DatFinal!.Value.AddMonths(-1) &&
            w.CodItemNavigation.ItemPropriedade.Any(w2 => w2.CodPropriedade == null &&
            (w2.CodTecnoPrestador == (Guid)filtro.IdUsuario)) &&
            _repository.Context.ItemCaracteristica.Any(a => a.CodCaracteristica == w.CodVisitaNavigation.CodPropriedade!.Value && a.CodItem == w.CodItem) &&
            w.CodVisitaNavigation.CodPropriedade == filtro.IdPropriedade &&
            w.VisitaColunaFilha.Count == 0 &&
            w.CodVisitaColunaOri == null&& //Filtro pra grupo de colunas
            // Filtro para não enviar indicadores sem colunas preenchidas, porem deve enviar sem a lista de periodo ou vazia
            (w.CodColuna != null || w.ValLimiteInferior != null || w.ValLimiteSuperior != null || w.AnexoColuna.Any(w => w.Guid1 != null)))
            .Include(i => i.CodVisitaNavigation)
            .AsNoTracking()
            .Select(s => s.CodVisitaColuna)];
        }



        // Loads the selected rows with their visit, item and children, including each child's
        // `Coluna`, so the grouping below reads them in memory.
        List<VisitaColuna> coluna = await _repository.Context.Set<VisitaColuna>()
            .Where(w => codVisitaNavigation.Contains(w.CodVisitaColuna))
            .Include(i => i.CodVisitaNavigation)
            .Include(i => i.CodItemNavigation)
            .Include(i => i.VisitaColunaFilha).ThenInclude(i => i.Coluna)
            .Include(i => i.VisitaColunaFilha).ThenInclude(i => i.CodVisitaColunaNavigator)
            .ToListAsync();

        // Builds the same per-item, per-month structure as `GetIndicadorProducaoRenda`. Here each
        // new period also carries its children grouped by `CoColuna`: `SOMA_PONTUACAO` sums their
        // `Pontuacao`, so scores 2 and 3 under one code give 5. Each child's `VALOR` is computed
        // from the parent row's limits.
        List<RelIndicadorProducaoRendaReturnDto> indicadorReturn = [];
        // Iterate sobre os itens da Visita que não tem pai mas tem filhos (Agrupadas)
        foreach (VisitaColuna item in coluna)
        {
            // Verifica se o item já foi mdaicionado, se sim retorna TRUE
            bool jexIndicadorRenda = indicadorReturn.Any(f => f.COD_ITEM == item.CodItem);
            // CodVisitaNavigation is included in this query and dereferenced here.
            string mesRef = item.CodVisitaNavigation.DatReferencia!.Value.ToString("MM/yyyy");

            // Se item não foi adicionado
            if (!jexIndicadorRenda)
            {
                // The first row for an item creates its entry, using the item's unit of measure as
                // `SIG_MEDIDA`.
                indicadorReturn.Add(new RelIndicadorProducaoRendaReturnDto()
                {
                    COD_ITEM = item.CodItem,
                    SIG_MEDIDA = item.CodItemNavigation.UniMedida,
                    PERIODOS =
                    [
                        new RelIndicadorProducaoRendaReturnDto.PERIODOS()
                        {
                            DAT_REFERENCIA = mesRef,
                            VALOR = CalcularValor(item.ValLimiteSuperior, item.ValLimiteInferior, item.FlgDecimal),
                            COLUNAS = [..item.VisitaColunaFilha.GroupBy(f=> f.Coluna.CoColuna)
                            .Select(s => new RelIndicadorProducaoRendaReturnDto.PERIODOS.COLUNA()
                            {
                                COD_COLUNA_FILHA = s.Key,
                                SOMA_PONTUACAO = s.Sum(s2 => s2.Pontuacao),
                                LST_ITENS = [..s.Select(s2 => new RelIndicadorProducaoRendaReturnDto.PERIODOS.COLUNA.ITENS()
                                {
                                    COD_COLUNA_ITEM = s2.CodVisitaColuna,
                                    DAT_CAPTURA = s2.DatCaptura,
                                    PONTUACAO = s2.Pontuacao,
                                    VALOR = CalcularValor(item.ValLimiteSuperior, item.ValLimiteInferior, item.FlgDecimal),
                                })]
                            })]
                        }
                    ]
                });
            }
            else
            {
                // A new month for a known item gets a full period, including grouped columns.
                if (!indicadorReturn.Exists(f => f.COD_ITEM == item.CodItem && f.PERIODOS.Any(f => f.DAT_REFERENCIA == mesRef)))
                {
                    // Appended to the first entry for the item; there is only one, since entries
                    // are created once per `COD_ITEM`.
                    indicadorReturn.Where(f => f.COD_ITEM == item.CodItem).First().PERIODOS.Add(new RelIndicadorProducaoRendaReturnDto.PERIODOS()
                    {
                        DAT_REFERENCIA = mesRef,
                        VALOR = CalcularValor(item.ValLimiteSuperior, item.ValLimiteInferior, item.FlgDecimal),
                        COLUNAS =  [..item.VisitaColunaFilha.GroupBy(f=> f.Coluna.CoColuna)
                            .Select(s => new RelIndicadorProducaoRendaReturnDto.PERIODOS.COLUNA()
                            {
                                COD_COLUNA_FILHA = s.Key,
                                SOMA_PONTUACAO = s.Sum(s2 => s2.Pontuacao),
                                LST_ITENS =[..s.Select(s2 => new RelIndicadorProducaoRendaReturnDto.PERIODOS.COLUNA.ITENS()
                                {                                    
                                    COD_COLUNA_ITEM = s2.CodVisitaColuna,
                                    DAT_CAPTURA = s2.DatCaptura,
                                    PONTUACAO = s2.Pontuacao,
                                    VALOR = CalcularValor(item.ValLimiteSuperior, item.ValLimiteInferior, item.FlgDecimal),
                                })]
                            })]
                    });
                }
                else
                {
                    // A repeated month replaces only `VALOR`. The `COLUNAS` built from the earlier
                    // row stay as they were.
                    indicadorReturn.Where(f => f.COD_ITEM == item.CodItem).First().PERIODOS.Where(f => f.DAT_REFERENCIA == mesRef).First().VALOR = CalcularValor(item.ValLimiteSuperior, item.ValLimiteInferior, item.FlgDecimal);
                }
            }
        }

        // Value 0 data generator
        DateTime DatFinal = filtro.DatFinal!.Value;
        // The filter values are copied into locals and used in the zero-fill query with the same
        // one-month shift as the id queries.
        DateTime DatInicial = filtro.DatInicial!.Value;
        Guid IdPropriedade = filtro.IdPropriedade;

        // Enumerating this query runs it synchronously and walks visits from the shifted range, so
        // the zero periods line up with the months that could hold values.
        foreach (Visita visList in _repository.Context.Visita
            .Where(w =>
            w.DatReferencia >= DatInicial.AddMonths(-1) &&
            w.DatReferencia <= DatFinal.AddMonths(-1) &&
            !w.FlgCanceladoFinalizado)
            .Where(w => w.CodPropriedade == IdPropriedade))
        {
            // Walks a copy of the result, so adding periods inside the loop does not change the
            // collection being enumerated.
            foreach (RelIndicadorProducaoRendaReturnDto indicaList in [.. indicadorReturn])
            {
                // A month already present, whether it holds a value or an earlier zero, is not
                // added again.
                bool initNotNull = indicaList.PERIODOS.Any(f => f.DAT_REFERENCIA == visList.DatReferencia!.Value.ToString("MM/yyyy"));

                if (!initNotNull)
                {
                    indicaList.PERIODOS.Add(new RelIndicadorProducaoRendaReturnDto.PERIODOS()
                    {
                        DAT_REFERENCIA = visList.DatReferencia!.Value.ToString("MM/yyyy"),
                        VALOR = 0
                    });
                }
            }
        }

        return indicadorReturn;
    }

    /// <summary>
    /// Turns a column's limits into one value: the midpoint when both are set, the single limit
    /// when only one is set, and null when neither is set. For example, 8 and 4 give 6, 8 and null
    /// give 8, and null and null give null.
    /// </summary>
    private static decimal? CalcularValor(decimal? limSup, decimal? limInf, bool? flgDecimal)
    {
        if (limSup != null && limInf != null)
        {
            // Decimal division without rounding, so limits 5 and 2 give 3.5.
            return (limSup.Value + limInf.Value) / 2;
        }
        else if (limSup != null && limInf == null)
        {
            return limSup;
        }
        else if (limSup == null && limInf != null)
        {
            return limInf;
        }
        else
        {
            return null;
        }
    }
}
