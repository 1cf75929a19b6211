/*
 * Reads address-related reference data (addresses, municipalities, regions, address types and
 * federative units) through one injected generic repository per entity, and maps the results to
 * DTOs with Mapster. Most methods are a single repository call followed by Adapt. Only the
 * municipality lookup by unit builds its own no-tracking query, filtering, sorting and
 * de-duplicating rows by name. No state is shared beyond the injected repositories.
 */
using SolvoRa.Application.Dtos.Endereco;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Endereco;
using Microsoft.EntityFrameworkCore;
using Mapster;

namespace SolvoRa.Application.Services;
public class EnderecoService : IEnderecoService
{
    private readonly IRepository<Endereco> _enderecoRepository;
    private readonly IRepository<Regional> _regionalRepository;
    private readonly IRepository<Municipio> _municipioRepository;
    private readonly IRepository<TipoEndereco> _tipoEnderecoRepository;
    private readonly IRepository<UnidadeFederacao> _unidadeFederacaoRepository;
    public EnderecoService(IRepository<Municipio> municipioRepository, IRepository<Endereco> enderecoRepository, IRepository<Regional> regionalRepository, IRepository<TipoEndereco> tipoEnderecoRepository, IRepository<UnidadeFederacao> unidadeFederacaoRepository)
    {
        _enderecoRepository = enderecoRepository;
        _regionalRepository = regionalRepository;
        _municipioRepository = municipioRepository;
        _tipoEnderecoRepository = tipoEnderecoRepository;
        _unidadeFederacaoRepository = unidadeFederacaoRepository;
    }
    public async Task<List<EnderecoReturnDto>> GetAllEndereco()
    {
        return (await _enderecoRepository.GetAll()).Adapt<List<EnderecoReturnDto>>();
    }

    public async Task<List<MunicipioDto>> GetAllMunicipios()
    {
        return (await _municipioRepository.GetAll()).Adapt<List<MunicipioDto>>();
    }

    /// <summary>
    /// Returns the municipalities of unit numUf that have no DatExclusao set, optionally narrowed
    /// to names starting with search; a null, empty or whitespace search returns the unit's full
    /// list.
    /// </summary>
    public async Task<List<MunicipioReturnByUfDto>> GetMunicipiosByUf(Guid numUf, string search = "")
    {
        var query = _municipioRepository.Entity.AsNoTracking().Where(x => x.DatExclusao == null && x.NumUf == numUf);
        
        if (!string.IsNullOrWhiteSpace(search))
        {
            // The null/empty check on NomMunicipio keeps rows without a name out of prefix
            // matches.
            query = query.Where(x => !string.IsNullOrEmpty(x.NomMunicipio) && x.NomMunicipio.StartsWith(search));
        }

        var municipios = await query.OrderBy(x => x.NomMunicipio).ToListAsync();

        // Grouping the name-sorted rows by NomMunicipio keeps one row per distinct name, so two
        // rows both named "Santa Luzia" yield only the first one returned; the result stays in
        // alphabetical order.
        return municipios
            .GroupBy(x => x.NomMunicipio)
            .Select(g => g.First())
            .Adapt<List<MunicipioReturnByUfDto>>();
    }

    public async Task<List<RegionalDto>> GetAllRegionais()
    {
        return (await _regionalRepository.GetAll()).Adapt<List<RegionalDto>>();
    }

    public async Task<List<TipoEnderecoReturnDto>> GetAllTipoEndereco()
    {
        return (await _tipoEnderecoRepository.GetAll()).Adapt<List<TipoEnderecoReturnDto>>();
    }

    public async Task<List<UnidadeFederacaoReturnDto>> GetAllUFs()
    {
        // Sorting by Nome happens in memory, after GetAll has returned every unit.
        return (await _unidadeFederacaoRepository.GetAll()).OrderBy(x=> x.Nome).Adapt<List<UnidadeFederacaoReturnDto>>();
    }

    public async Task<EnderecoReturnDto> GetByIdEndereco(Guid id)
    {
        return (await _enderecoRepository.GetById(id)).Adapt<EnderecoReturnDto>();
    }

    public async Task<TipoEnderecoReturnDto> GetByIdTipoEndereco(Guid id)
    {
        return (await _tipoEnderecoRepository.GetById(id)).Adapt<TipoEnderecoReturnDto>();
    }

    public async Task<UnidadeFederacaoReturnDto> GetByIdUF(Guid id)
    {
        return (await _unidadeFederacaoRepository.GetById(id)).Adapt<UnidadeFederacaoReturnDto>();
    }
}
