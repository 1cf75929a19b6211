/*
 * Serves lookup and reference data as DTOs over a set of injected generic repositories, and
 * performs no writes. Most GetAll methods pass the repository's GetAll result through Mapster's
 * Adapt. GetAllIndicador and GetAllTipoIrrigacao instead build filtered, ordered queries
 * themselves. GetById methods either defer to the repository's GetById, or query its Entity set
 * directly with AsNoTracking, a DatExclusao == null filter and eager-loaded navigations before
 * mapping. The class holds nothing but the repository references, so its methods can be called in
 * any order.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    /// <summary>
    /// Every dependency arrives through the primary constructor and is copied into a readonly field
    /// below. Adding a new lookup means adding a constructor parameter and a matching field, and
    /// registering that repository type with the container.
    /// </summary>
    public class CommonService
        (IRepository<AnaliseConsistencia> analiseConsistenciaRepository
            , IRepository<Domain.Entities.Atividade.AtividadeCultura> atividadeCulturaRepository
            , IRepository<Domain.Entities.Atividade.AtividadeIndicador> atividadeIndicadorRepository
            , IRepository<Domain.Entities.Atividade.AtividadeItem> atividadeItemRepository
            , IRepository<Domain.Entities.Atividade.AtividadeSubGrupo> atividadeSubGrupoRepository
            , IRepository<Categoria> categoriaRepository
            , IRepository<Coluna> colunaRepository
            , IRepository<Conversao> conversaoRepository
            , IRepository<Empresa> empresaRepository
            , IRepository<EstadoCivil> estadoCivilRepository
            , IRepository<Grupo> grupoRepository
            , IRepository<Indicador> indicadorRepository
            , IRepository<IndicadorConfig> indicadorConfigRepository
            , IRepository<Item> itemRepository
            , IRepository<ItemDetalhe> itemDetalheRepository
            , IRepository<Projeto> projetoRepository
            , IRepository<Raca> racaRepository
            , IRepository<SubGrupo> subGrupoRepository
            , IRepository<Telefone> telefoneRepository
            , IRepository<TipoCampo> tipoCampoRepository
            , IRepository<TipoColuna> tipoColunaRepository
            , IRepository<TipoFuncao> tipoFuncaoRepository
            , IRepository<TipoIrrigacao> tipoIrrigacaoRepository
            , IRepository<TipoTelefone> tipoTelefoneRepository
            , IRepository<UnidadeMedida> unidadeMedidaRepository
            , IRepository<Domain.Entities.Usuario.UsuarioCategoria> usuarioCategoriaRepository
            , IRepository<Domain.Entities.Propriedade.Propriedade> propriedadeRepository
            , IRepository<VersaoConfig> repository
        ) : ICommonService
    {
        // Each field just holds its constructor parameter. The rest of the class reads these
        // fields, never the parameters, so it keeps one consistent naming style.
        private readonly IRepository<AnaliseConsistencia> _analiseConsistenciaRepository
            = analiseConsistenciaRepository;
        private readonly IRepository<Domain.Entities.Atividade.AtividadeCultura> _atividadeCulturaRepository
            = atividadeCulturaRepository;
        private readonly IRepository<Domain.Entities.Atividade.AtividadeIndicador> _atividadeIndicadorRepository
            = atividadeIndicadorRepository;
        private readonly IRepository<Domain.Entities.Atividade.AtividadeItem> _atividadeItemRepository
            = atividadeItemRepository;
        private readonly IRepository<Domain.Entities.Atividade.AtividadeSubGrupo> _atividadeSubGrupoRepository
            = atividadeSubGrupoRepository;
        private readonly IRepository<Categoria> _categoriaRepository
            = categoriaRepository;
        private readonly IRepository<Coluna> _colunaRepository
            = colunaRepository;
        private readonly IRepository<Conversao> _conversaoRepository
            = conversaoRepository;
        private readonly IRepository<Empresa> _empresaRepository
            = empresaRepository;
        private readonly IRepository<EstadoCivil> _estadoCivilRepository
            = estadoCivilRepository;
        private readonly IRepository<Grupo> _grupoRepository
            = grupoRepository;
        private readonly IRepository<Indicador> _indicadorRepository
            = indicadorRepository;
        private readonly IRepository<IndicadorConfig> _indicadorConfigRepository
            = indicadorConfigRepository;
        private readonly IRepository<Item> _itemRepository
            = itemRepository;
        private readonly IRepository<ItemDetalhe> _itemDetalheRepository
            = itemDetalheRepository;
        private readonly IRepository<Projeto> _projetoRepository
            = projetoRepository;
        private readonly IRepository<Raca> _racaRepository
            = racaRepository;
        private readonly IRepository<SubGrupo> _subGrupoRepository
            = subGrupoRepository;
        private readonly IRepository<Telefone> _telefoneRepository
            = telefoneRepository;
        private readonly IRepository<TipoCampo> _tipoCampoRepository
            = tipoCampoRepository;
        private readonly IRepository<TipoColuna> _tipoColunaRepository
            = tipoColunaRepository;
        private readonly IRepository<TipoFuncao> _tipoFuncaoRepository
            = tipoFuncaoRepository;
        private readonly IRepository<TipoIrrigacao> _tipoIrrigacaoRepository
            = tipoIrrigacaoRepository;
        private readonly IRepository<TipoTelefone> _tipoTelefoneRepository
            = tipoTelefoneRepository;
        private readonly IRepository<UnidadeMedida> _unidadeMedidaRepository
            = unidadeMedidaRepository;
        private readonly IRepository<Domain.Entities.Usuario.UsuarioCategoria> _usuarioCategoriaRepository
            = usuarioCategoriaRepository;
        // Used only by GetAllIndicador, to resolve the technical record of a property.
        private readonly IRepository<Domain.Entities.Propriedade.Propriedade> _propriedadeRepository
            = propriedadeRepository;
        // Serves the VersaoConfig lookups. GetIndicadoresPorPeriodo also borrows its Context to
        // reach the PropriedadeTecnico set, which has no repository of its own here.
        private readonly IRepository<VersaoConfig> _repository
            = repository;

        // Hands off to the repository's GetAll, so any filtering or ordering comes from that
        // implementation. Adapt then turns the entity list into a DTO list of the same length and
        // order.
        public async Task<List<AnaliseConsistenciaReturnDto>> GetAllAnaliseConsistencia() =>
            (await _analiseConsistenciaRepository.GetAll()).Adapt<List<AnaliseConsistenciaReturnDto>>();

        public async Task<List<AtividadeCulturaReturnDto>> GetAllAtividadeCultura() =>
            (await _atividadeCulturaRepository.GetAll()).Adapt<List<AtividadeCulturaReturnDto>>();

        public async Task<List<AtividadeIndicadorReturnDto>> GetAllAtividadeIndicador() =>
            (await _atividadeIndicadorRepository.GetAll()).Adapt<List<AtividadeIndicadorReturnDto>>();

        public async Task<List<AtividadeItemReturnDto>> GetAllAtividadeItem() =>
            (await _atividadeItemRepository.GetAll()).Adapt<List<AtividadeItemReturnDto>>();

        public async Task<List<AtividadeSubGrupoReturnDto>> GetAllAtividadeSubGrupo() =>
            (await _atividadeSubGrupoRepository.GetAll()).Adapt<List<AtividadeSubGrupoReturnDto>>();
        // Follows the same GetAll-then-Adapt pattern as the methods above. Changing what the
        // repository's GetAll returns changes every method of this shape at once.
        public async Task<List<CategoriaReturnDto>> GetAllCategoria() =>
            (await _categoriaRepository.GetAll()).Adapt<List<CategoriaReturnDto>>();

        public async Task<List<ColunaReturnDto>> GetAllColuna() =>
            (await _colunaRepository.GetAll()).Adapt<List<ColunaReturnDto>>();

        public async Task<List<ConversaoReturnDto>> GetAllConversao() =>
            (await _conversaoRepository.GetAll()).Adapt<List<ConversaoReturnDto>>();

        public async Task<List<EmpresaReturnDto>> GetAllEmpresa() =>
            (await _empresaRepository.GetAll()).Adapt<List<EmpresaReturnDto>>();

        public async Task<List<EstadoCivilReturnDto>> GetAllEstadoCivil() =>
            (await _estadoCivilRepository.GetAll()).Adapt<List<EstadoCivilReturnDto>>();

        public async Task<List<GrupoReturnDto>> GetAllGrupo() =>
            (await _grupoRepository.GetAll()).Adapt<List<GrupoReturnDto>>();

        // Lists the indicators that apply to the activity of one property, ordered by their
        // description, with each indicator's unit of measure loaded for the DTO.
        public async Task<List<IndicadorReturnDto>> GetAllIndicador(Guid idPropriedade)
        {
            // Fetches the technical record whose CodAtividade decides which indicators match. The
            // query below needs it before it can run.
            PropriedadeTecnico? p = await _propriedadeRepository.GetPropriedadeTecnico(idPropriedade);
            // AsNoTracking keeps the loaded entities out of the change tracker, since they are
            // only mapped and discarded. Only indicators that are not soft-deleted are kept. An
            // indicator must also have at least one AtividadeIndicador link whose CodAtividade
            // equals the technical record's. Unlike GetIndicadoresPorPeriodo, the link's own
            // DatExclusao is not checked here.
            return (await _indicadorRepository.Entity
                .AsNoTracking()
                .Include(i => i.CodUnidadeMedidaNavigation)
                .Where(t => t.DatExclusao == null)
                .Where(w => w.AtividadeIndicadors.Any(w1 => w1.CodAtividade == p.CodAtividade))
                .OrderBy(t => t.DscIndicador).ToListAsync()).Adapt<List<IndicadorReturnDto>>();
        }

        public async Task<List<IndicadorConfigReturnDto>> GetAllIndicadorConfig() =>
            (await _indicadorConfigRepository.GetAll()).Adapt<List<IndicadorConfigReturnDto>>();

        public async Task<List<ItemReturnDto>> GetAllItem() =>
            (await _itemRepository.GetAll()).Adapt<List<ItemReturnDto>>();

        public async Task<List<ItemDetalheReturnDto>> GetAllItemDetalhe() =>
            (await _itemDetalheRepository.GetAll()).Adapt<List<ItemDetalheReturnDto>>();

        public async Task<List<ProjetoReturnDto>> GetAllProjeto() =>
            (await _projetoRepository.GetAll()).Adapt<List<ProjetoReturnDto>>();

        public async Task<List<RacaReturnDto>> GetAllRaca() =>
            (await _racaRepository.GetAll()).Adapt<List<RacaReturnDto>>();

        public async Task<List<SubGrupoReturnDto>> GetAllSubGrupo() =>
            (await _subGrupoRepository.GetAll()).Adapt<List<SubGrupoReturnDto>>();

        public async Task<List<TelefoneReturnDto>> GetAllTelefone() =>
            (await _telefoneRepository.GetAll()).Adapt<List<TelefoneReturnDto>>();

        public async Task<List<TipoCampoReturnDto>> GetAllTipoCampo() =>
            (await _tipoCampoRepository.GetAll()).Adapt<List<TipoCampoReturnDto>>();

        public async Task<List<TipoColunaReturnDto>> GetAllTipoColuna() =>
            (await _tipoColunaRepository.GetAll()).Adapt<List<TipoColunaReturnDto>>();

        public async Task<List<TipoFuncaoReturnDto>> GetAllTipoFuncao() =>
            (await _tipoFuncaoRepository.GetAll()).Adapt<List<TipoFuncaoReturnDto>>();

        // The only list method that treats an empty result as an error. Callers must be ready to
        // catch KeyNotFoundException rather than test for an empty list.
        public async Task<List<TipoIrrigacaoReturnDto>> GetAllTipoIrrigacao()
        {
            // Skips soft-deleted irrigation types and sorts them by name, so the list order does
            // not depend on the repository's GetAll.
            var dados = await _tipoIrrigacaoRepository.Entity.AsNoTracking().Where(t => t.DatExclusao == null)
                .OrderBy(t => t.NmTipoIrrigacao).ToListAsync();
            // With zero active rows the ternary throws. For example, if every row has DatExclusao
            // set, the Where leaves 0 items and the message "Nenhum tipo de irrigação encontrado."
            // is raised.
            return dados.Count == 0
                ? throw new KeyNotFoundException("Nenhum tipo de irrigação encontrado.")
                : dados.Adapt<List<TipoIrrigacaoReturnDto>>();
        }

        // Uses the repository's GetAll, so unlike GetAllTipoIrrigacao, an empty table yields an
        // empty list here with no exception.
        public async Task<List<TipoTelefoneReturnDto>> GetAllTipoTelefone() =>
            (await _tipoTelefoneRepository.GetAll()).Adapt<List<TipoTelefoneReturnDto>>();

        public async Task<List<UnidadeMedidaReturnDto>> GetAllUnidadeMedida() =>
            (await _unidadeMedidaRepository.GetAll()).Adapt<List<UnidadeMedidaReturnDto>>();

        public async Task<List<UsuarioCategoriaReturnDto>> GetAllUsuarioCategoria() =>
            (await _usuarioCategoriaRepository.GetAll()).Adapt<List<UsuarioCategoriaReturnDto>>();

        // Reads through _repository, the VersaoConfig repository. The field's generic name hides
        // which entity it serves.
        public async Task<List<VersaoConfigReturnDto>> GetAllVersaoConfig() =>
            (await _repository.GetAll()).Adapt<List<VersaoConfigReturnDto>>();

        // Queries the set directly so that it can eager-load item, column and subgroup for the
        // DTO. A row that is missing, or soft-deleted by the Where, makes FirstOrDefaultAsync
        // return null before Adapt runs.
        public async Task<AnaliseConsistenciaReturnDto?> GetByIdAnaliseConsistencia(Guid id) =>
            (await _analiseConsistenciaRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodItemNavigation)
                .Include(x => x.CodColunaNavigation)
                .Include(x => x.CodSubGrupoNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id)
            ).Adapt<AnaliseConsistenciaReturnDto>();

        // Loads both the activity and the culture navigations, so the DTO can show related data
        // without a second query. A soft-deleted link is treated the same as a missing one.
        public async Task<AtividadeCulturaReturnDto?> GetByIdAtividadeCultura(Guid id) =>
            (await _atividadeCulturaRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodAtividadeNavigation)
                .Include(x => x.CodCulturaNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id)
            ).Adapt<AtividadeCulturaReturnDto>();

        // The Where on DatExclusao comes before FirstOrDefaultAsync. A RowId that exists but is
        // soft-deleted therefore gives null, exactly as an unknown RowId does.
        public async Task<AtividadeIndicadorReturnDto?> GetByIdAtividadeIndicador(Guid id) =>
            (await _atividadeIndicadorRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodAtividadeNavigation)
                .Include(x => x.CodIndicadorNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id)
            ).Adapt<AtividadeIndicadorReturnDto?>();

        public async Task<AtividadeItemReturnDto?> GetByIdAtividadeItem(Guid id) =>
            (await _atividadeItemRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodAtividadeNavigation)
                .Include(x => x.CodItemNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id)
            ).Adapt<AtividadeItemReturnDto?>();

        public async Task<AtividadeSubGrupoReturnDto?> GetByIdAtividadeSubGrupo(Guid id) =>
            (await _atividadeSubGrupoRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodAtividadeNavigation)
                .Include(x => x.CodSubGrupoNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id)
            ).Adapt<AtividadeSubGrupoReturnDto>();

        // Relies on the repository's GetById, so no DatExclusao filter or Include is applied in
        // this method itself. Navigation properties are loaded only if that implementation loads
        // them.
        public async Task<CategoriaReturnDto?> GetByIdCategoria(Guid id) =>
            (await _categoriaRepository.GetById(id)).Adapt<CategoriaReturnDto>();

        // Brings in the subgroup and the column type, which the mapped DTO can carry alongside the
        // column's own fields.
        public async Task<ColunaReturnDto?> GetByIdColuna(Guid id) =>
            (await _colunaRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodSubGrupoNavigation)
                .Include(x => x.CodTipoColunaNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id)
            ).Adapt<ColunaReturnDto?>();

        public async Task<ConversaoReturnDto?> GetByIdConversao(Guid id) =>
            (await _conversaoRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodUnidadeMedidaNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id)
            ).Adapt<ConversaoReturnDto>();

        // Same GetById-then-Adapt shape as GetByIdCategoria. Any soft-delete handling lives in the
        // repository.
        public async Task<EmpresaReturnDto?> GetByIdEmpresa(Guid id) =>
            (await _empresaRepository.GetById(id)).Adapt<EmpresaReturnDto?>();

        public async Task<EstadoCivilReturnDto?> GetByIdEstadoCivil(Guid id) =>
            (await _estadoCivilRepository.GetById(id)).Adapt<EstadoCivilReturnDto>();

        public async Task<GrupoReturnDto?> GetByIdGrupo(Guid id) =>
            (await _grupoRepository.GetById(id)).Adapt<GrupoReturnDto?>();

        // Loads only the unit of measure, unlike GetIndicadoresPorPeriodo, which also pulls that
        // unit's conversions.
        public async Task<IndicadorReturnDto?> GetByIdIndicador(Guid id) =>
            (await _indicadorRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodUnidadeMedidaNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id)
            ).Adapt<IndicadorReturnDto?>();

        // Eager-loads eight navigations: the indicator, the activity, and the In/Not pairs for
        // subgroup, group and item. This lets the whole configuration come back in one round trip.
        // Removing an Include leaves that navigation unloaded on the no-tracking entity, so it
        // would not appear in the DTO.
        public async Task<IndicadorConfigReturnDto?> GetByIdIndicadorConfig(Guid id) =>
            (await _indicadorConfigRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodIndicadorNavigation)
                .Include(x => x.CodSubgrupoInNavigation)
                .Include(x => x.CodSubgrupoNotNavigation)
                .Include(x => x.CodGrupoInNavigation)
                .Include(x => x.CodGrupoNotNavigation)
                .Include(x => x.CodItemInNavigation)
                .Include(x => x.CodItemNotNavigation)
                .Include(x => x.CodAtividadeNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id))
                .Adapt<IndicadorConfigReturnDto>();

        // The unit of measure and the subgroup are loaded together with the item. Soft-deleted
        // items are filtered out before the RowId match.
        public async Task<ItemReturnDto?> GetByIdItem(Guid id) =>
            (await _itemRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodUnidadeMedidaNavigation)
                .Include(x => x.CodSubGrupoNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id)
            ).Adapt<ItemReturnDto>();

        // Loads two links to Item, one through CodItem and one through CodItemPrincipal. The DTO
        // can therefore show both related items of a detail row.
        public async Task<ItemDetalheReturnDto?> GetByIdItemDetalhe(Guid id) =>
            (await _itemDetalheRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodItemNavigation)
                .Include(x => x.CodItemPrincipalNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id)
            ).Adapt<ItemDetalheReturnDto>();

        // Delegates to the repository's GetById with no extra filter here.
        public async Task<ProjetoReturnDto?> GetByIdProjeto(Guid id) =>
            (await _projetoRepository.GetById(id)).Adapt<ProjetoReturnDto?>();

        public async Task<RacaReturnDto?> GetByIdRaca(Guid id) =>
            (await _racaRepository.GetById(id)).Adapt<RacaReturnDto>();

        // Includes only the parent group. A subgroup that has been soft-deleted returns null even
        // when its RowId exists.
        public async Task<SubGrupoReturnDto?> GetByIdSubGrupo(Guid id) =>
            (await _subGrupoRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodGrupoNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id)
            ).Adapt<SubGrupoReturnDto>();

        // Loads the phone type and the owning user along with the phone row. The user navigation
        // is mapped to the DTO as Adapt's configuration dictates.
        public async Task<TelefoneReturnDto?> GetByIdTelefone(Guid id) =>
            (await _telefoneRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodTipoTelefoneNavigation)
                .Include(x => x.CodUsuarioNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id)
            ).Adapt<TelefoneReturnDto?>();

        // The lookups from here down, except GetIndicadoresPorPeriodo and GetNumItens, all use the
        // repository's GetById. They apply no visible filter or Include of their own.
        public async Task<TipoCampoReturnDto?> GetByIdTipoCampo(Guid id) =>
            (await _tipoCampoRepository.GetById(id)).Adapt<TipoCampoReturnDto>();

        public async Task<TipoColunaReturnDto?> GetByIdTipoColuna(Guid id) =>
            (await _tipoColunaRepository.GetById(id)).Adapt<TipoColunaReturnDto>();

        public async Task<TipoFuncaoReturnDto?> GetByIdTipoFuncao(Guid id) =>
            (await _tipoFuncaoRepository.GetById(id)).Adapt<TipoFuncaoReturnDto>();

        // Goes through the repository's GetById, whereas GetAllTipoIrrigacao drops soft-deleted
        // rows itself. Any soft-delete check for a single row therefore depends on that
        // implementation.
        public async Task<TipoIrrigacaoReturnDto?> GetByIdTipoIrrigacao(Guid id) =>
            (await _tipoIrrigacaoRepository.GetById(id)).Adapt<TipoIrrigacaoReturnDto>();

        public async Task<TipoTelefoneReturnDto?> GetByIdTipoTelefone(Guid id) =>
            (await _tipoTelefoneRepository.GetById(id)).Adapt<TipoTelefoneReturnDto>();

        public async Task<UnidadeMedidaReturnDto?> GetByIdUnidadeMedida(Guid id) =>
            (await _unidadeMedidaRepository.GetById(id)).Adapt<UnidadeMedidaReturnDto?>();

        public async Task<UsuarioCategoriaReturnDto?> GetByIdUsuarioCategoria(Guid id) =>
            (await _usuarioCategoriaRepository.GetById(id)).Adapt<UsuarioCategoriaReturnDto>();

        // Uses the same _repository whose Context is borrowed by GetIndicadoresPorPeriodo below.
        public async Task<VersaoConfigReturnDto?> GetByIdVersaoConfig(Guid id) =>
            (await _repository.GetById(id)).Adapt<VersaoConfigReturnDto?>();

        // Lists the indicators of one monthly period that apply to a property's activity, ordered
        // by CodIndicador. When no technical record matches, it returns an empty list rather than
        // throwing or returning null, despite the nullable return type.
        public async Task<List<IndicadorReturnDto>?> GetIndicadoresPorPeriodo(int periodo, Guid idPropriedade)
        {
            // Finds the technical record by its RowId through the shared context. The property
            // navigation is eager-loaded even though only CodAtividade is read afterwards.
            var propriedadeTecnico = await _repository.Context.Set<PropriedadeTecnico>()
                    .AsNoTracking()
                    .Include(x => x.CodPropriedadeNavigation)
                    .FirstOrDefaultAsync(x => x.RowId == idPropriedade)
                ;

            // An indicator qualifies only if it is not soft-deleted, its NuMesPeriodo equals
            // periodo, and it has an AtividadeIndicador link that is itself not soft-deleted and
            // points to the technical record's activity. For example, with periodo 3, an active
            // indicator for period 3 whose only link to the activity is soft-deleted is excluded.
            // ThenInclude loads the unit's conversions.
            return propriedadeTecnico == null
                ? new List<IndicadorReturnDto>()
                : (await _indicadorRepository.Entity
                        .AsNoTracking()
                        .Include(x => x.CodUnidadeMedidaNavigation)
                            .ThenInclude(y => y.Conversaos)
                    .Where(f=> f.DatExclusao == null && f.NuMesPeriodo == periodo &&
                               f.AtividadeIndicadors.Any(s => s.CodAtividade == propriedadeTecnico.CodAtividade && s.DatExclusao == null))
                    .OrderBy(o => o.CodIndicador).ToListAsync())
                .Adapt<List<IndicadorReturnDto>>();
        }
        // Returns whether the Item table has any row at all. AnyAsync runs with no DatExclusao
        // filter, so soft-deleted items also make it true.
        public async Task<bool> GetNumItens() =>
            await _itemRepository.Entity.AnyAsync();
    }
}
