/*
 * Declares read-only lookups for municipios, UFs, regionais, address types and addresses. Single
 * records are fetched by Guid, and municipios can also be listed for one UF with an optional
 * search text.
 */
using SolvoRa.Application.Dtos.Endereco;

namespace SolvoRa.Application.Interfaces.Services;

public interface IEnderecoService
{
    Task<List<MunicipioDto>> GetAllMunicipios();
    Task<List<UnidadeFederacaoReturnDto>> GetAllUFs();
    Task<List<RegionalDto>> GetAllRegionais();
    Task<List<TipoEnderecoReturnDto>> GetAllTipoEndereco();
    Task<TipoEnderecoReturnDto> GetByIdTipoEndereco(Guid id);
    Task<EnderecoReturnDto> GetByIdEndereco(Guid id);
    Task<UnidadeFederacaoReturnDto> GetByIdUF(Guid id);
    Task<List<EnderecoReturnDto>> GetAllEndereco();
    /// <summary>
    /// search is optional, so callers may pass only the UF Guid.
    /// </summary>
    Task<List<MunicipioReturnByUfDto>> GetMunicipiosByUf(Guid numUf, string search = "");
}
