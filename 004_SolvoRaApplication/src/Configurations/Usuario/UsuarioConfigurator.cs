/*
 * Registers Mapster mapping rules for the Usuario entity, pairing it in both directions with its
 * DTOs and with UsuarioRequest. Configure writes each rule into Mapster's global
 * TypeAdapterConfig, so it must run before any Adapt call that depends on these pairs. Several
 * pairs read or write the Usuario1Navigation object, where the entity keeps the personal data
 * (parents, birth, documents, phones) apart from the account fields held on Usuario itself.
 */
using SolvoRa.Application.Dtos.Endereco;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Requests.Usuario;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;

namespace SolvoRa.Application.Configurations.Usuario
{
    /// <summary>
    /// Holds no state of its own; every rule it creates lives in Mapster's global settings.
    /// </summary>
    internal static class UsuarioConfigurator
    {
        /// <summary>
        /// Each NewConfig call replaces any earlier rule for the same source/destination pair, so
        /// calling this again re-registers the same rules rather than stacking them.
        /// </summary>
        public static void Configure()
        {
            // Email comes from the entity itself, while the phone numbers and sex are read one
            // level down from Usuario1Navigation.
            TypeAdapterConfig<Domain.Entities.Usuario.Usuario, ProdutorVisitaReturnDto>.NewConfig()
                .Map(dest => dest.NumCelular, src => src.Usuario1Navigation.NumCelular)
                .Map(dest => dest.Email, src => src.Email)
                .Map(dest => dest.FlgSexo, src => src.Usuario1Navigation.FlgSexo)
                .Map(dest => dest.NumTelefone, src => src.Usuario1Navigation.NumTelefone);

            // The birth-place and marital-status codes are filled from the navigation's Guid-typed
            // members into the _GUID fields. The reverse rule below writes the integer *Int
            // members instead, so a round trip does not carry these codes back through the same
            // fields.
            TypeAdapterConfig<Domain.Entities.Usuario.Usuario, UsuarioDto>.NewConfig()
                .Map(dest => dest.COD_ESCOLARIDADE, src => src.CodEscolaridade)
                .Map(dest => dest.COD_ESTADO_CIVIL_GUID, src => src.Usuario1Navigation.CodEstadoCivil)
                .Map(dest => dest.COD_MUNICIPIO_NASCIMENTO_GUID, src => src.Usuario1Navigation.CodMunicipioNascimento)
                .Map(dest => dest.COD_UF_NASCIMENTO_GUID, src => src.Usuario1Navigation.CodUfNascimento)
                .Map(dest => dest.COD_USUARIO, src => src.CodUsuario)
                .Map(dest => dest.CodUsuarioExclusao, src => src.CodUsuarioExclusao)
                .Map(dest => dest.DAT_NASCIMENTO, src => src.Usuario1Navigation.DatNascimento)
                .Map(dest => dest.DSC_NOME, src => src.DscNome)
                .Map(dest => dest.DSC_NOME_MAE, src => src.Usuario1Navigation.DscNomeMae)
                .Map(dest => dest.DSC_NOME_PAI, src => src.Usuario1Navigation.DscNomePai)
                .Map(dest => dest.DSC_ORGAO_EMISSOR, src => src.Usuario1Navigation.DscOrgaoEmissor)
                .Map(dest => dest.FLG_SEXO, src => src.Usuario1Navigation.FlgSexo)
                .Map(dest => dest.NUM_CELULAR, src => src.Usuario1Navigation.NumCelular)
                .Map(dest => dest.NUM_CPF, src => src.NumCpf)
                .Map(dest => dest.NUM_RG, src => src.Usuario1Navigation.NumRg)
                .Map(dest => dest.NUM_TELEFONE, src => src.Usuario1Navigation.NumTelefone)
                .Map(dest => dest.SIGLA_UF, src => src.Usuario1Navigation.SiglaUf);

            // A bare NewConfig sets no custom member rules, so this pair relies on Mapster's
            // default matching of members by name.
            TypeAdapterConfig<Domain.Entities.Usuario.Usuario, UsuarioReturnDto>.NewConfig();

            // Same as the rule above: members are matched only by name.
            TypeAdapterConfig<Domain.Entities.Usuario.Usuario, UsuarioReturnGridDto>.NewConfig();

            // Whatever the request holds, the new entity gets Discriminator "USUARIO", Ativo true
            // and a freshly generated RowId on every mapping. All remaining members are matched by
            // name.
            TypeAdapterConfig<UsuarioRequest, Domain.Entities.Usuario.Usuario>.NewConfig()
                .Map(dest => dest.Discriminator, src => "USUARIO")
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.NewGuid());

            // PhoneNumber takes NUM_CELULAR unless it is null or empty, and falls back to
            // NUM_TELEFONE otherwise; for example, NUM_CELULAR "" and NUM_TELEFONE "3333" yield
            // "3333". RowId is kept when the DTO carries one and is newly generated only when it
            // equals Guid.Empty. Ativo is forced to true on both the entity and its navigation,
            // and the navigation's CodUsuario is set to the same COD_USUARIO as the entity.
            TypeAdapterConfig<UsuarioDto, Domain.Entities.Usuario.Usuario>.NewConfig()
                .Map(dest => dest.AccessFailedCount, src => src.AccessFailedCount)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.CodUsuario, src => src.COD_USUARIO)
                .Map(dest => dest.Discriminator, src => "USUARIO")
                .Map(dest => dest.DscNome, src => src.DSC_NOME)
                .Map(dest => dest.Email, src => src.Email)
                .Map(dest => dest.EmailConfirmed, src => src.EmailConfirmed)
                .Map(dest => dest.LockoutEnabled, src => src.LockoutEnabled)
                .Map(dest => dest.LockoutEndDateUtc, src => src.LockoutEndDateUtc)
                .Map(dest => dest.NumCpf, src => src.NUM_CPF)
                .Map(dest => dest.PasswordHash, src => src.PasswordHash)
                .Map(dest => dest.PhoneNumber, src => string.IsNullOrEmpty(src.NUM_CELULAR) ? src.NUM_TELEFONE : src.NUM_CELULAR)
                .Map(dest => dest.PhoneNumberConfirmed, src => src.PhoneNumberConfirmed)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId)
                .Map(dest => dest.SecurityStamp, src => src.SecurityStamp)
                .Map(dest => dest.TwoFactorEnabled, src => src.TwoFactorEnabled)
                .Map(dest => dest.Usuario1Navigation.Ativo, src => true)
                .Map(dest => dest.Usuario1Navigation.CodEstadoCivilInt, src => src.COD_ESTADO_CIVIL)
                .Map(dest => dest.Usuario1Navigation.CodMunicipioNascimentoInt, src => src.COD_MUNICIPIO_NASCIMENTO)
                .Map(dest => dest.Usuario1Navigation.CodMunicipioNascimentoNavigation, src => src.MUNICIPIO)
                .Map(dest => dest.Usuario1Navigation.CodUfNascimentoNavigation, src => src.UNIDADE_FEDERACAO)
                .Map(dest => dest.Usuario1Navigation.CodUfNascimentoInt, src => src.COD_UF_NASCIMENTO)
                .Map(dest => dest.Usuario1Navigation.CodUsuario, src => src.COD_USUARIO)
                .Map(dest => dest.Usuario1Navigation.DatExclusao, src => src.DatExclusao)
                .Map(dest => dest.Usuario1Navigation.DatNascimento, src => src.DAT_NASCIMENTO)
                .Map(dest => dest.Usuario1Navigation.DatSincronizacao, src => src.DatSincronizacao)
                .Map(dest => dest.Usuario1Navigation.DscNomeMae, src => src.DSC_NOME_MAE)
                .Map(dest => dest.Usuario1Navigation.DscNomePai, src => src.DSC_NOME_PAI)
                .Map(dest => dest.Usuario1Navigation.DscOrgaoEmissor, src => src.DSC_ORGAO_EMISSOR)
                .Map(dest => dest.Usuario1Navigation.DscToken, src => src.DSC_TOKEN)
                .Map(dest => dest.Usuario1Navigation.FlgSexo, src => src.FLG_SEXO)
                .Map(dest => dest.Usuario1Navigation.NumCelular, src => src.NUM_CELULAR)
                .Map(dest => dest.Usuario1Navigation.NumRg, src => src.NUM_RG)
                .Map(dest => dest.Usuario1Navigation.NumTelefone, src => src.NUM_TELEFONE)
                .Map(dest => dest.Usuario1Navigation.SiglaUf, src => src.SIGLA_UF);
        }
    }
}
