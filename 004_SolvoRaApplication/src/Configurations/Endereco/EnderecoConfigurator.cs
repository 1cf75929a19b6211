/*
 * Registers Mapster rules for address data. Entity-to-DTO mappings for address types, regionals
 * and addresses rely on name matching, while states (UnidadeFederacao) and municipalities get
 * explicit two-way mappings. Inbound state and municipality mappings mark the entity active and
 * assign a RowId. The outbound municipality mapping reads its state through a navigation property
 * and reuses the state mapping.
 */
namespace SolvoRa.Application.Configurations.Endereco;

using SolvoRa.Application.Dtos.Endereco;
using SolvoRa.Domain.Entities.Endereco;
using Mapster;

internal static class EnderecoConfigurator
{
    public static void Configure()
    {
        TypeAdapterConfig<TipoEndereco, TipoEnderecoReturnDto>.NewConfig();

        TypeAdapterConfig<Regional, RegionalDto>.NewConfig();

        // The entity name is fully qualified because, inside this namespace, Endereco refers to
        // the namespace segment rather than the entity.
        TypeAdapterConfig<Domain.Entities.Endereco.Endereco, EnderecoReturnDto>.NewConfig();

        TypeAdapterConfig<UnidadeFederacaoReturnDto, UnidadeFederacao>.NewConfig();

        // RowId is always a new Guid here, with no check for an existing value as in the
        // municipality mapping below.
        TypeAdapterConfig<UnidadeFederacaoDto, UnidadeFederacao>
            .NewConfig()
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.Nome, src => src.NOME)
            .Map(dest => dest.CodUF, src => src.NUM_UF)
            .Map(dest => dest.Regiao, src => src.REGIAO)
            .Map(dest => dest.RowId, src => Guid.NewGuid())
            .Map(dest => dest.SiglaUf, src => src.SIGLA_UF);

        TypeAdapterConfig<UnidadeFederacao, UnidadeFederacaoDto>
            .NewConfig()
            .Map(dest => dest.NOME, src => src.Nome)
            .Map(dest => dest.NUM_UF, src => src.CodUF)
            .Map(dest => dest.REGIAO, src => src.Regiao)
            .Map(dest => dest.SIGLA_UF, src => src.SiglaUf);

        TypeAdapterConfig<MunicipioDto, Municipio>.NewConfig()
            .Map(d => d.Ativo, s => true)
            .Map(d => d.NumUFInt, s => s.NUM_UF)
            .Map(d => d.CodMunicipio, s => s.COD_MUNICIPIO)
            .Map(d => d.NomMunicipio, s => s.NOM_MUNICIPIO)
            .Map(d => d.RowId, s => Guid.Empty == s.RowId ? Guid.NewGuid() : s.RowId);

        // NUM_UF comes from NumUfNavigation rather than NumUFInt, so it reflects the attached
        // state entity. UNIDADE_FEDERACAO is adapted with the
        // UnidadeFederacao-to-UnidadeFederacaoDto rule above.
        TypeAdapterConfig<Municipio, MunicipioDto>.NewConfig()
            .Map(d => d.COD_MUNICIPIO, s => s.CodMunicipio)
            .Map(d => d.NOM_MUNICIPIO, s => s.NomMunicipio)
            .Map(d => d.NUM_UF, s => s.NumUfNavigation.CodUF)
            .Map(d => d.UNIDADE_FEDERACAO, s => s.NumUfNavigation);
    }
}
