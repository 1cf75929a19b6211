/*
 * Registers Mapster mapping rules between the property-related domain entities and their DTOs and
 * request types, all inside one static Configure method. Each TypeAdapterConfig<TSource,
 * TDestination>.NewConfig() call replaces the global rules for that one type pair, so Configure
 * must run before any Adapt call on these pairs for the custom rules to take effect. Members not
 * named in a rule fall back to Mapster's default name matching. Outbound rules turn navigation
 * properties and entity helper results into nested or flattened DTO members. Inbound rules from
 * PropriedadeRequest and PropriedadeDto build Propriedade entities, forcing Ativo to true and
 * supplying a RowId.
 */
using SolvoRa.Application.Dtos.Atividade;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Cultura;
using SolvoRa.Application.Dtos.Endereco;
using SolvoRa.Application.Dtos.Projeto;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.ProdutivoBovinoCorte;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Requests.Propriedade;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;

namespace SolvoRa.Application.Configurations.Propriedade;

/// <summary>
/// Holds only the static Configure method and is never instantiated, since an abstract class cannot
/// be created directly.
/// </summary>
internal abstract class PropriedadeConfigurator
{
    /// <summary>
    /// Writes into Mapster's global configuration, so the rules affect every later Adapt call in
    /// the process that uses these type pairs. Each pair below is independent, so
    /// PropriedadeTecnico and Propriedade can each map to several destinations without conflict.
    /// </summary>
    public static void Configure()
    {
        // A slim projection for visit screens. The UF abbreviation and municipality name come from
        // the entity's GetSiglaUf and GetNomMunicipio helpers instead of nested navigation
        // objects, so the DTO stays flat.
        TypeAdapterConfig<Domain.Entities.Propriedade.Propriedade, PropriedadeVisitaReturnDto>
            .NewConfig()
            // 1
            .Map(dest => dest.RowId,
                src => src.RowId)
            // 2
            .Map(dest => dest.NmImovel,
                src => src.NmImovel)
            // 3
            .Map(dest => dest.SiglaUF,
                src => src.GetSiglaUf())
            // 4
            .Map(dest => dest.NomMunicipio,
                src => src.GetNomMunicipio());

        // Builds a producer-property view from a PropriedadeTecnico link. Produtor is adapted from
        // the producer navigation, and its NumTelefone is then overridden with GetPhoneNumber.
        // Propriedade's municipality name and UF are filled from the link's own helpers rather
        // than from the nested property entity.
        TypeAdapterConfig<Domain.Entities.Propriedade.PropriedadeTecnico, ProdutorPropriedadeReturnDto>
            .NewConfig()
            //ProdutorPropriedadeReturnDto
            // 1
            .Map(dest => dest.RowId,
                src => src.RowId)
            // 2
            .Map(dest => dest.Display,
                src => src.GetDisplay())
            // 3
            .Map(dest => dest.Produtor,
                src => src.CodProdutorNavigation)
            .Map(dest => dest.Produtor.NumTelefone,
                src => src.GetPhoneNumber())
            // 4
            .Map(dest => dest.Propriedade.NomMunicipio,
                src => src.GetNomMunicipio())
            // 5
            .Map(dest => dest.Propriedade.SiglaUF,
                src => src.GetSiglaUf())
            // 6
            .Map(dest => dest.Atividade,
                src => src.CodAtividadeNavigation)
            // 7
            .Map(dest => dest.Propriedade,
                src => src.CodPropriedadeNavigation)
            // 8
            .Map(dest => dest.Projeto,
                src => src.CodProjetoNavigation)
            // 9
            .Map(dest => dest.Disabled,
                src => src.CodAtividadeNavigation == null || src.CodPropriedadeNavigation == null || src.CodProdutorNavigation == null || src.CodProjetoNavigation == null);

        // Nests the area record of a history entry through its navigation. Other members of the
        // history row are left to name matching.
        TypeAdapterConfig<Domain.Entities.Propriedade.HisPropriedadeArea, HisPropriedadeAreaReturnDto>
            .NewConfig()
            .Map(dest => dest.PropriedadeArea,
                src => src.CodPropriedadeAreaNavigation);

        // Nests the owning property inside the area DTO through the property navigation.
        TypeAdapterConfig<Domain.Entities.Propriedade.PropriedadeArea, PropriedadeAreaReturnDto>
            .NewConfig()
            .Map(dest => dest.Propriedade,
                src => src.CodPropriedadeNavigation);
        
        // Used for creation. RowId is always a freshly generated Guid, whatever the request holds,
        // and Ativo is always true. Adapting a request onto an existing entity through this rule
        // would therefore overwrite that entity's RowId.
        TypeAdapterConfig<PropriedadeRequest, Domain.Entities.Propriedade.Propriedade>.NewConfig()
            .Map(dest => dest.RowId, src => Guid.NewGuid())
            .Map(dest => dest.Ativo, src => true);
        
        // Renames the link keys to the upper-case, column-style names the DTO uses. Members not
        // listed still map by name.
        TypeAdapterConfig<Domain.Entities.Propriedade.PropriedadeAtividade, PropriedadeAtividadeDto>.NewConfig()
            .Map(dest => dest.CD_PROPRIEDADE_ATIVIDADE, src => src.CodPropriedadeAtividade)
            .Map(dest => dest.CD_PROPRIEDADE_GUID, src => src.CodPropriedade)
            .Map(dest => dest.CD_ATIVIDADE_GUID, src => src.CodAtividade);


        #region Dtos

        // Full outbound projection of a property into upper-case DTO fields. NUM_UF comes from the
        // GetNumUf helper, while UNIDADE_FEDERACAO and MUNICIPIO nest the navigation objects
        // themselves. Child collections such as technicians, cuts, lots, plots and visits are
        // adapted element by element through their own pair rules.
        TypeAdapterConfig<Domain.Entities.Propriedade.Propriedade, PropriedadeReturnDto>.NewConfig()
            .Map(dest => dest.NUM_UF, src => src.GetNumUf())
            .Map(dest => dest.UNIDADE_FEDERACAO, src => src.NumUFNavigation)
            .Map(dest => dest.PROPRIEDADE_TECNICO, src => src.PropriedadeTecnicos)
            .Map(dest => dest.MUNICIPIO, src => src.CodMunicipioNavigation)
            .Map(dest => dest.CD_MUNICIPIO, src => src.CodMunicipio)
            .Map(dest => dest.CD_ORI_MUNICIPIO, src => src.CdOriMunicipio)
            .Map(dest => dest.CD_PRODUTOR_REZOLVE, src => src.CodProdutorRezolve)
            .Map(dest => dest.CD_PROPRIEDADE_REZOLVE, src => src.CodPropriedadeRezolve)
            .Map(dest => dest.CD_REGIONAL, src => src.CodRegional)
            .Map(dest => dest.CD_SINDICATO_REZOLVE, src => src.CodSindicatoRezolve)
            .Map(dest => dest.CD_TECNICO_REZOLVE, src => src.CodTecnicoRezolve)
            .Map(dest => dest.CO_INSCRICAO_RURAL, src => src.CoInscricaoRural)
            .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedade)
            .Map(dest => dest.COD_USUARIO_EXCLUSAO, src => src.CodUsuarioExclusao)
            .Map(dest => dest.CORTE_ANIMAL_SERVICO, src => src.CorteAnimalServicos)
            .Map(dest => dest.CORTE_LOTE, src => src.CorteLotes)
            .Map(dest => dest.DAT_EXCLUSAO, src => src.DatExclusao)
            .Map(dest => dest.DAT_SINCRONIZACAO, src => src.DatSincronizacao)
            .Map(dest => dest.DS_BAIRRO, src => src.DsBairro)
            .Map(dest => dest.DS_CIDADE, src => src.DsCidade)
            .Map(dest => dest.DS_COMPLEMENTO, src => src.DsComplemento)
            .Map(dest => dest.DS_LOGRADOURO, src => src.DsLogradouro)
            .Map(dest => dest.DSC_CAR, src => src.DscCar)
            .Map(dest => dest.DSC_COMO_CHEGAR, src => src.DscComoChegar)
            .Map(dest => dest.COD_TIPO_ENDERECO, src => src.CodTipoEndereco)
            .Map(dest => dest.DSC_EMAIL, src => src.DscEmail)
            .Map(dest => dest.DSC_INSCRICAO, src => src.DscInscricao)
            .Map(dest => dest.DSC_LATITUDE, src => src.DscLatitude)
            .Map(dest => dest.DSC_LONGITUDE, src => src.DscLongitude)
            .Map(dest => dest.DSC_NUMERO, src => src.DscNumero)
            .Map(dest => dest.DSC_REFERENCIA, src => src.DscReferencia)
            .Map(dest => dest.DSC_RESPONSAVEL, src => src.DscResponsavel)
            .Map(dest => dest.FLG_TEM_CAR, src => src.FlgTemCar)
            .Map(dest => dest.FLG_TEM_CCIR, src => src.FlgTemCcir)
            .Map(dest => dest.FLG_TEM_CNPJ, src => src.FlgTemCnpj)
            .Map(dest => dest.FLG_TEM_DAP, src => src.FlgTemDap)
            .Map(dest => dest.FLG_TEM_INCRA, src => src.FlgTemIncra)
            .Map(dest => dest.FLG_TEM_INSCRICAO_RURAL, src => src.FlgTemInscricaoRural)
            .Map(dest => dest.NM_IMOVEL, src => src.NmImovel)
            .Map(dest => dest.NU_AREA_ARRENDADA, src => src.NuAreaArrendada)
            .Map(dest => dest.NU_AREA_PROPRIEDADE, src => src.NuAreaPropriedade)
            .Map(dest => dest.NU_CEP, src => src.NuCep)
            .Map(dest => dest.NU_CNPJ, src => src.NuCnpj)
            .Map(dest => dest.NU_ID_INCRA, src => src.NuIdIncra)
            .Map(dest => dest.NU_ID_RECEITA, src => src.NuIdReceita)
            .Map(dest => dest.NUM_DAP, src => src.NumDap)
            .Map(dest => dest.NUM_ORI_UF, src => src.NumOriUf)
            .Map(dest => dest.NUM_TELEFONE, src => src.NumTelefone)
            .Map(dest => dest.PROPRIEDADE_AREA_ATIVA, src => src.PropriedadeAreas.FirstOrDefault())
            .Map(dest => dest.PROPRIEDADE_ATIVIDADE, src => src.PropriedadeAtividades)
            .Map(dest => dest.PROPRIEDADE_USUARIO, src => src.PropriedadeUsuarios)
            .Map(dest => dest.TALHAO, src => src.Talhaos)
            .Map(dest => dest.COD_CULTURA_PRINCIPAL, src => src.CodCulturaPrincipal)
            .Map(dest => dest.COD_CULTURA_SECUNDARIA, src => src.PropriedadeCulturaSecundaria.Select(s => s.CodCultura).ToList())
            .Map(dest => dest.VISITA, src => src.Visita);
        
        // Nests both sides of the property–culture link, the property and the culture, through
        // their navigations.
        TypeAdapterConfig<Domain.Entities.Propriedade.PropriedadeCulturaSecundaria, PropriedadeCulturaSecundariaReturnDto>
            .NewConfig()
            .Map(dest => dest.Propriedade,
                src => src.CodPropriedadeNavigation)
            .Map(dest => dest.Cultura,
                src => src.CodCulturaNavigation);
        
        // A flat DTO of a technician assignment. The foreign keys go to *_GUID members, and the
        // dates and reason are copied as they are, with no navigation objects included.
        TypeAdapterConfig<Domain.Entities.Propriedade.PropriedadeTecnico, PropriedadeTecnicoDto>.NewConfig()
            .Map(dest => dest.COD_ATIVIDADE_GUID, src => src.CodAtividade)
            .Map(dest => dest.COD_COORDENADOR_AREA_GUID, src => src.CodCoordenadorArea)
            .Map(dest => dest.COD_PRODUTOR_GUID, src => src.CodProdutor)
            .Map(dest => dest.COD_PROJETO_GUID, src => src.CodProjeto)
            .Map(dest => dest.COD_PROPRIEDADE_GUID, src => src.CodPropriedade)
            .Map(dest => dest.COD_PROPRIEDADE_TECNICO, src => src.CodPropriedadeTecnico)
            .Map(dest => dest.COD_TECNICO_REZOLVE, src => src.CodTecnicoRezolve)
            .Map(dest => dest.COD_USUARIO_SUPERVISOR_GUID, src => src.CodUsuarioSupervisor)
            .Map(dest => dest.COD_USUARIO_TECNICO_GUID, src => src.CodUsuarioTecnico)
            .Map(dest => dest.DAT_INICIO, src => src.DatInicio)
            .Map(dest => dest.DAT_SOLICITACAO, src => src.DatSolicitacao)
            .Map(dest => dest.DAT_TERMINO, src => src.DatTermino)
            .Map(dest => dest.DSC_MOTIVO, src => src.DscMotivo);

        // The rich counterpart of PropriedadeTecnicoDto. Each of the seven navigations becomes a
        // nested DTO, so any navigation that is null simply leaves the matching member null.
        TypeAdapterConfig<Domain.Entities.Propriedade.PropriedadeTecnico, PropriedadeTecnicoReturnDto>
            .NewConfig()
            .Map(dest => dest.Propriedade,
                src => src.CodPropriedadeNavigation)
            .Map(dest => dest.UsuarioSupervisor,
                src => src.CodUsuarioSupervisorNavigation)
            .Map(dest => dest.UsuarioTecnico,
                src => src.CodUsuarioTecnicoNavigation)
            .Map(dest => dest.Projeto,
                src => src.CodProjetoNavigation)
            .Map(dest => dest.CoordenadorArea,
                src => src.CodCoordenadorAreaNavigation)
            .Map(dest => dest.Atividade,
                src => src.CodAtividadeNavigation)
            .Map(dest => dest.Produtor,
                src => src.CodProdutorNavigation);
        
        // Nests both the property and the project of a property–project link.
        TypeAdapterConfig<Domain.Entities.Propriedade.PropriedadeProjeto, PropriedadeProjetoReturnDto>.NewConfig()
            .Map(dest => dest.Propriedade,
                src => src.CodPropriedadeNavigation)
            .Map(dest => dest.Projeto,
                src => src.CodProjetoNavigation);
        
        // Nests both the property and the activity of a property–activity link. This rule is
        // separate from the flat PropriedadeAtividadeDto rule above.
        TypeAdapterConfig<Domain.Entities.Propriedade.PropriedadeAtividade, PropriedadeAtividadeReturnDto>.NewConfig()
            .Map(dest => dest.Propriedade,
                src => src.CodPropriedadeNavigation)
            .Map(dest => dest.Atividade,
                src => src.CodAtividadeNavigation);

        // Nests every navigation of a property–user link: the property, user, category, project
        // and function type.
        TypeAdapterConfig<Domain.Entities.Propriedade.PropriedadeUsuario, PropriedadeUsuarioReturnDto>
            .NewConfig()
            .Map(dest => dest.Propriedade,
                src => src.CodPropriedadeNavigation)
            .Map(dest => dest.Usuario,
                src => src.CodUsuarioNavigation)
            .Map(dest => dest.Categoria,
                src => src.CodCategoriaNavigation)
            .Map(dest => dest.Projeto,
                src => src.CodProjetoNavigation)
            .Map(dest => dest.TipoFuncao,
                src => src.CodTipoFuncaoNavigation);

        // Inbound mapping from the upper-case DTO to the entity. Numeric codes for region,
        // municipality, UF, address type and cultures are written into the *Int members, not the
        // Cod* members that the outbound rule reads. Ativo is always set to true.
        TypeAdapterConfig<PropriedadeDto, Domain.Entities.Propriedade.Propriedade>.NewConfig()
            .Map(d => d.CodPropriedade, src => src.COD_PROPRIEDADE)
            .Map(d => d.NuIdReceita, src => src.NU_ID_RECEITA)
            .Map(d => d.NuIdIncra, src => src.NU_ID_INCRA)
            .Map(d => d.NuCnpj, src => src.NU_CNPJ)
            .Map(d => d.NmImovel, src => src.NM_IMOVEL)
            .Map(d => d.NuCep, src => src.NU_CEP)
            .Map(d => d.CodRegionalInt, src => src.CD_REGIONAL)
            .Map(d => d.CodMunicipioInt, src => src.CD_MUNICIPIO)
            .Map(d => d.DsCidade, src => src.DS_CIDADE)
            .Map(d => d.DsLogradouro, src => src.DS_LOGRADOURO)
            .Map(d => d.DsComplemento, src => src.DS_COMPLEMENTO)
            .Map(d => d.DsBairro, src => src.DS_BAIRRO)
            .Map(d => d.NuAreaArrendada, src => src.NU_AREA_ARRENDADA)
            .Map(d => d.NuAreaPropriedade, src => src.NU_AREA_PROPRIEDADE)
            .Map(d => d.CodSindicatoRezolve, src => src.CD_SINDICATO_REZOLVE)
            .Map(d => d.CodPropriedadeRezolve, src => src.CD_PROPRIEDADE_REZOLVE)
            .Map(d => d.CoInscricaoRural, src => src.CO_INSCRICAO_RURAL)
            .Map(d => d.CodProdutorRezolve, src => src.CD_PRODUTOR_REZOLVE)
            .Map(d => d.CodTecnicoRezolve, src => src.CD_TECNICO_REZOLVE)
            .Map(d => d.CodUFInt, src => src.NUM_UF)
            .Map(d => d.NumDap, src => src.NUM_DAP)
            .Map(d => d.DscInscricao, src => src.DSC_INSCRICAO)
            .Map(d => d.DscEmail, src => src.DSC_EMAIL)
            .Map(d => d.NumTelefone, src => src.NUM_TELEFONE)
            .Map(d => d.CodTipoEnderecoInt, src => src.COD_TIPO_ENDERECO)
            .Map(d => d.DscNumero, src => src.DSC_NUMERO)
            .Map(d => d.DscReferencia, src => src.DSC_REFERENCIA)
            .Map(d => d.DscResponsavel, src => src.DSC_RESPONSAVEL)
            .Map(d => d.DscLatitude, src => src.DSC_LATITUDE)
            .Map(d => d.DscLongitude, src => src.DSC_LONGITUDE)
            .Map(d => d.DscComoChegar, src => src.DSC_COMO_CHEGAR)
            .Map(d => d.DscCar, src => src.DSC_CAR)
            .Map(d => d.CodCulturaInt, src => src.COD_CULTURA_PRINCIPAL)
            .Map(d => d.CodProdComercializacaoInt, src => src.COD_PROD_COMERCIALIZACAO)
            .Map(d => d.CodSistemaProdInt, src => src.COD_SISTEMA_PROD)
            .Map(d => d.Ativo, src => true)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
        
        #endregion
    }
}
