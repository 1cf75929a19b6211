/*
 * Builds an activity's chart of accounts as a flat list of group, subgroup and item tree nodes. It
 * also reports, for a property, whether each chosen item has launches, consistency flags,
 * out-of-range values or comments. GetPlanoContas loads the qualifying groups with their
 * subgroups, then the items of those subgroups, and walks group, subgroup, item while running
 * further per-item queries. GetLancamentosAllItems resolves the property's technician record once
 * and loads the items with their IR and visit columns. It then combines in-memory checks with two
 * private helpers that query the database for each item.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    public class PlanoContasService : IPlanoContasService
    {
        /// <summary>
        /// Besides its own set, the item repository's Context is used to reach AtividadeItem,
        /// ItemDetalhe, VisitaColuna, IrColuna, AnaliseConsistencia and VisitaObservacao; the group
        /// repository's Context is used once for ItemDetalhe.
        /// </summary>
        private readonly IRepository<Grupo> _grupoRepository;
        private readonly IRepository<Item> _itemRepository;
        private readonly IRepository<Domain.Entities.Propriedade.Propriedade> _propriedadeRepository;

        public PlanoContasService(IRepository<Grupo> grupoRepository, IRepository<Item> itemRepository, IRepository<Domain.Entities.Propriedade.Propriedade> propriedadeRepository)
        {
            _grupoRepository = grupoRepository;
            _itemRepository = itemRepository;
            _propriedadeRepository = propriedadeRepository;
        }

        /// <summary>
        /// Returns nodes whose Parent links form the tree: groups have a null Parent, subgroups
        /// point to their group, and items point to their subgroup and also carry Grupo and
        /// SubGrupo.
        /// </summary>
        public async Task<List<TreeViewItemDto<Guid>>> GetPlanoContas(Guid atv, string cat, string tela, int ambiental)
        {
            var result = new List<TreeViewItemDto<Guid>>();

            // Groups with this fixed id are excluded from the tree whatever their category.
            var codRebanho = Guid.Parse("ACC61C9F-3283-4850-9981-10CE5DB88C46");

            // Keeps active, undeleted groups of category cat that have an active, undeleted
            // subgroup matching the environmental mode and holding an item with a live link to
            // atv. ambiental 0 accepts FlgAmbiental false or null; any other value, e.g. 2,
            // accepts only true.
            List<Grupo> grupos = await _grupoRepository.Entity
                .AsNoTracking()
                .Include(i => i.Subgrupos)
                .Where(w => w.CoCategoria.Equals(cat) && w.RowId != codRebanho &&
                    w.DatExclusao == null && w.StAtivo == true && w.Subgrupos.Any(s => (ambiental == 0 ? (s.FlgAmbiental == false || s.FlgAmbiental == null) : s.FlgAmbiental == true) && s.Items.Any(w2 => w2.AtividadeItems.Any(w3 => w3.CodAtividade == atv && w3.DatExclusao == null)) && s.DatExclusao == null && s.StAtivo == true)
                ).ToListAsync();

            // Collects ids from every included subgroup, whether or not it matched the filters;
            // Distinct drops repeats. The per-subgroup check below removes those that did not
            // match.
            var subGrupos = grupos.Where(w => w.Subgrupos != null).SelectMany(s => s.Subgrupos).Select(s => s.RowId).Distinct().ToList();

            // Loads undeleted items of those subgroups that have an undeleted link to atv, with
            // the unit of measure for the Und symbol.
            var items = await _itemRepository.Entity
                .AsNoTracking()
                .Include(i => i.CodSubGrupoNavigation)
                .Include(i => i.CodUnidadeMedidaNavigation)
                .Include(i => i.AtividadeItems)
                .Where(w => w.DatExclusao == null && subGrupos.Contains(w.CodSubGrupoNavigation.RowId) && w.AtividadeItems.Any(w1 => w1.CodAtividade == atv && w1.DatExclusao == null))
                .ToListAsync();

            foreach (var grupo in grupos)
            {
                result.Add(new TreeViewItemDto<Guid>
                {
                    Id = grupo.RowId,
                    Text = grupo.NmGrupo,
                    Parent = null,
                });

                // Subgroups come from the Include without the activity, environmental or active
                // filters. A subgroup is only emitted when it passes those filters and the
                // filtered item list has an item in it.
                foreach (var subgrupo in grupo.Subgrupos)
                {
                    bool possuiItem = items.Any(a => a.CodSubGrupo == subgrupo.RowId) &&
                        subgrupo.DatExclusao == null && subgrupo.StAtivo == true &&
                        (ambiental == 0 ? (subgrupo.FlgAmbiental == false || subgrupo.FlgAmbiental == null) : subgrupo.FlgAmbiental == true);

                    if (!possuiItem)
                        continue;

                    result.Add(new TreeViewItemDto<Guid>
                    {
                        Id = subgrupo.RowId,
                        Text = subgrupo.NmSubgrupo,
                        Parent = grupo.RowId
                    });

                    // atvLeite is true only for one fixed activity id. In that case items that
                    // appear as CodItem in ItemDetalhe are left out, and each emitted item gets
                    // ItemDetalhe set.
                    bool atvLeite = atv == Guid.Parse("8B6D05C9-110A-4B99-9F07-A391D9CE1E7A");

                    // When atvLeite is true, the ItemDetalhe check runs as a separate database
                    // query for every candidate item. Ordering by NmItem here is overridden by the
                    // final sort.
                    foreach (var item in items.Where(w => w.CodSubGrupo == subgrupo.RowId && (!atvLeite || !_itemRepository.Context.Set<ItemDetalhe>().AsNoTracking().Any(it => it.CodItem == w.RowId)) && w.AtividadeItems.Any(w1 => w1.CodAtividade == atv && w1.DatExclusao == null) && w.DatExclusao == null).OrderBy(o => o.NmItem))
                    {
                        // One query per emitted item reads the split and block flags from the
                        // first AtividadeItem matching this item and atv. It does not filter on
                        // DatExclusao.
                        var propriedadeItem = await _itemRepository.Context.Set<AtividadeItem>()
                        .AsNoTracking()
                        .Where(w => w.CodItem == item.RowId && w.CodAtividade == atv)
                        .Select(sr => new
                        {
                            FlgRateio = sr.FlgRateio,
                            FlgBloquearLancamento = sr.FlgBloquearLancamento
                        })
                        .FirstOrDefaultAsync();

                        // With no matching link both flags fall back to false. The reassignment
                        // compiles because anonymous types with the same property names and types
                        // in one assembly share a type.
                        if (propriedadeItem == null)
                        {
                            propriedadeItem = new
                            {
                                FlgRateio = false,
                                FlgBloquearLancamento = false
                            };
                        }

                        // A block set on the item itself wins; otherwise the link's block flag is
                        // used. ItemDetalhe is true when the item is a CodItemPrincipal in
                        // ItemDetalhe, and null outside atvLeite. Und is null when the item has no
                        // unit.
                        result.Add(new TreeViewItemDto<Guid>
                        {
                            Id = item.RowId,
                            Text = item.NmItem,
                            Parent = subgrupo.RowId,
                            SubGrupo = subgrupo.RowId,
                            Grupo = grupo.RowId,
                            FlgBloquearLancamento = item.FlgBloquearLancamento ? item.FlgBloquearLancamento : propriedadeItem.FlgBloquearLancamento,
                            FlgRateio = propriedadeItem.FlgRateio,
                            ItemDetalhe = atvLeite ? _grupoRepository.Context.Set<ItemDetalhe>().AsNoTracking().Any(w => w.CodItemPrincipal == item.RowId) : null,
                            IsLancamentoItem = true,
                            Und = item.CodUnidadeMedidaNavigation?.DsSimbolo
                        });
                    }
                }
            }

            // Sorts the whole flat list by Text, so groups, subgroups and items are interleaved;
            // callers rebuild the hierarchy from Parent.
            return result.OrderBy(o => o.Text).ToList();
        }

        /// <summary>
        /// Produces one DTO per requested item that is not deleted. Every column check is limited
        /// to the CodPropriedade of the technician record found for propriedadeId.
        /// </summary>
        public async Task<List<PlanoContasLancamentoTelaDto>> GetLancamentosAllItems(Guid propriedadeId, ICollection<Guid> listItems, string cat)
        {
            var res = new List<PlanoContasLancamentoTelaDto>();

            var propriedadeTecnico = await _propriedadeRepository.GetPropriedadeTecnico(propriedadeId);

            var items = await _itemRepository.Entity
                .AsNoTracking()
                .Include(i => i.IrColunas)
                .ThenInclude(i => i.CodIrNavigation)
                .Include(i => i.VisitaColunas)
                .ThenInclude(i => i.CodVisitaNavigation)
                .Where(w => w.DatExclusao == null && listItems.Contains(w.RowId))
                .ToListAsync();

            // When no requested item is found the loop is skipped and an empty list is returned.
            if (listItems != null && items.Count > 0)
            {
                foreach (var item in items)
                {
                    // "IR" selects IR columns and "R" or "D" selects visit columns. Any other
                    // category sets the three inline flags and IsComment to false, and the min/max
                    // helper also returns false.
                    var isIr = cat == "IR";
                    var isVisita = cat == "R" || cat == "D";

                    // The IR side of IsLaunch accepts a column whose IR is missing or has FlgAtivo
                    // null or true. The two consistency flags need FlgAtivo true, so an IR with
                    // FlgAtivo null counts as a launch but never as flagged. Visit columns marked
                    // FlgExcecaoInconsistencia true are skipped by FlgAnaliseConsistencia but not
                    // by FlgRespostaInconsistencia.
                    var obj = new PlanoContasLancamentoTelaDto
                    {
                        Id = item.RowId,
                        IsLaunch = isIr == false && isVisita ? item.VisitaColunas.Any(w => w.CodPropriedade == propriedadeTecnico.CodPropriedade && w.DatExclusao == null && w.CodVisitaNavigation != null && w.CodVisitaNavigation.DatExclusao == null) : isIr ? item.IrColunas.Any(w => w.CodPropriedade == propriedadeTecnico.CodPropriedade && w.DatExclusao == null && (w.CodIrNavigation == null || w.CodIrNavigation.FlgAtivo != false)) : false,
                        FlgAnaliseConsistencia = isIr == false && isVisita ? item.VisitaColunas.Any(w => w.CodPropriedade == propriedadeTecnico.CodPropriedade && w.DatExclusao == null && w.FlgAnaliseConsistencia == true && w.FlgExcecaoInconsistencia != true && (w.CodVisitaNavigation == null || w.CodVisitaNavigation.DatExclusao == null)) : isIr ? item.IrColunas.Any(w => w.CodPropriedade == propriedadeTecnico.CodPropriedade && w.DatExclusao == null && w.FlgAnaliseConsistencia == true && (w.CodIrNavigation == null || w.CodIrNavigation.FlgAtivo == true) && w.FlgExcecaoInconsistencia != true) : false,
                        FlgRespostaInconsistencia = isIr == false && isVisita ? item.VisitaColunas.Any(w => w.CodPropriedade == propriedadeTecnico.CodPropriedade && w.DatExclusao == null && w.FlgRespostaInconsistencia == true && (w.CodVisitaNavigation == null || w.CodVisitaNavigation.DatExclusao == null)) : isIr ? item.IrColunas.Any(w => w.CodPropriedade == propriedadeTecnico.CodPropriedade && w.DatExclusao == null && w.FlgRespostaInconsistencia == true && (w.CodIrNavigation == null || w.CodIrNavigation.FlgAtivo == true)) : false,
                        IsConsistMaxMin = await VerificaAnaliseConsistenciaVlrMinMax(cat, item.RowId, propriedadeTecnico.CodPropriedade),
                        IsComment = isVisita ? await VerificaObservacao(item.VisitaColunas.Select(s => s.RowId), (Guid)propriedadeTecnico.CodPropriedade) : false
                    };

                    res.Add(obj);
                }
            }

            return res;
        }

        /// <summary>
        /// Joins columns to AnaliseConsistencia on item and column. It is true when any undeleted,
        /// non-excepted column of the item and property lies outside the bounds. Example: min 10,
        /// max 50: value 60 gives true, value 50 gives false.
        /// </summary>
        private async Task<bool> VerificaAnaliseConsistenciaVlrMinMax(string categoria, Guid itemId, Guid? codPropriedade)
        {
            var valid = false;

            // The visit branch also requires the visit itself to be undeleted.
            if (categoria == "R" || categoria == "D")
            {
                valid = await _itemRepository.Context.Set<VisitaColuna>()
                .Include(i => i.CodVisitaNavigation)
                .Join(_itemRepository.Context.Set<AnaliseConsistencia>(),
                    vc => new { vc.CodItem, vc.CodColuna },
                    ac => new { ac.CodItem, ac.CodColuna },
                    (vc, ac) => new { vc, ac })
                .Where(w => w.vc.CodItem == itemId &&
                            w.vc.CodVisitaNavigation.CodPropriedade == codPropriedade &&
                            (w.vc.NumValor > w.ac.VlrMaximo || w.vc.NumValor < w.ac.VlrMinimo) &&
                            w.vc.DatExclusao == null &&
                            w.vc.CodVisitaNavigation.DatExclusao == null &&
                            (w.vc.FlgExcecaoInconsistencia == null || w.vc.FlgExcecaoInconsistencia == false))
                .AnyAsync();
            }
            else if (categoria == "IR")
            {
                // The IR branch checks that the IR's FlgAtivo is true instead of checking the IR's
                // DatExclusao.
                valid = await _itemRepository.Context.Set<IrColuna>()
                        .Include(i => i.CodIrNavigation)
                        .Join(_itemRepository.Context.Set<AnaliseConsistencia>(),
                            ir => new { ir.CodItem, ir.CodColuna },
                            ac => new { ac.CodItem, ac.CodColuna },
                            (ir, ac) => new { ir, ac })
                        .Where(w => w.ir.CodItem == itemId &&
                                    w.ir.CodIrNavigation.CodPropriedade == codPropriedade &&
                                    (w.ir.NumValor > w.ac.VlrMaximo || w.ir.NumValor < w.ac.VlrMinimo) &&
                                    w.ir.DatExclusao == null &&
                                    (w.ir.CodIrNavigation == null || w.ir.CodIrNavigation.FlgAtivo == true) &&
                                    (w.ir.FlgExcecaoInconsistencia == null || w.ir.FlgExcecaoInconsistencia == false))
                        .AnyAsync();
            }

            return valid;
        }

        /// <summary>
        /// Receives every visit column id of the item. The property filter on the column here keeps
        /// only those of idPropriedade, and deleted observations or columns do not count.
        /// </summary>
        private async Task<bool> VerificaObservacao(IEnumerable<Guid> visitaColunas, Guid idPropriedade)
        {
            var observacao = await _itemRepository.Context.Set<VisitaObservacao>()
                .Include(i => i.CodVisitaColunaNavigation)
                .AsNoTracking()
                .Where(w => visitaColunas.Contains((Guid)w.CodVisitaColuna) &&
                        w.DatExclusao == null &&
                        w.CodVisitaColunaNavigation.DatExclusao == null &&
                        w.CodVisitaColunaNavigation.CodPropriedade == idPropriedade)
                .ToListAsync();

            return observacao != null && observacao.Count > 0;
        }
    }
}
