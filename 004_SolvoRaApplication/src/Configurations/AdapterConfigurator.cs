/*
 * Registers Mapster mapping rules between the application's upper-case, underscore-named transfer
 * objects and the domain entities' PascalCase members, one rule set per source and destination
 * pair. Most pairs go from transfer object to entity. Those rules rename each field explicitly,
 * keep the incoming RowId unless it is Guid.Empty (then a fresh Guid is made), and set Ativo to
 * true. A few pairs go from entity to transfer object and only rename fields. All rules are
 * written into Mapster's global configuration by one static Configure call, so that call has to
 * happen before code adapts any of these types.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Atividade;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Endereco;
using SolvoRa.Application.Dtos.Indicador;
using SolvoRa.Application.Dtos.Item;
using SolvoRa.Application.Dtos.Tipo;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Dtos.Grupo;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Application.Dtos.Projeto;
using Mapster;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;

namespace SolvoRa.Application.Configurations;

/// <summary>
/// Holds no state of its own; everything it produces lives in Mapster's global configuration. Being
/// internal, only code inside this assembly can call Configure, so the host has to reach it through
/// something this assembly exposes. For an Adapt call to follow the rules below rather than
/// Mapster's default name matching, Configure must already have run. Each NewConfig call starts
/// that pair's configuration from scratch, so calling Configure a second time registers the same
/// rules again instead of stacking duplicate Map entries.
/// </summary>
internal static class AdapterConfigurator
{
    /// <summary>
    /// Each block calls TypeAdapterConfig&lt;TSource, TDestination&gt;.NewConfig() and chains
    /// Map(destination member, source expression). Members not named in a block still map by
    /// Mapster's usual same-name matching, so the explicit Map calls are there for fields whose
    /// names differ, such as COD_RACA to CodRaca. The RowId rule works like this: a DTO arriving
    /// with RowId Guid.Empty gets a new Guid each time it is adapted, so adapting the same DTO
    /// twice yields two different ids. A DTO carrying a non-empty RowId keeps it unchanged. Ativo
    /// becomes true whatever the source holds.
    /// </summary>
    public static void Configure()
    {
        // INFO_SINCRONIZACAO
        TypeAdapterConfig<InfoSincronizacao, InfoSincronizacaoDto>.NewConfig()
            .Map(dest => dest.ROWID, src => src.RowId);

        // ESTADO CIVIL
        TypeAdapterConfig<EstadoCivilDto, EstadoCivil>.NewConfig()
            .Map(dest => dest.CodEstadoCivil, src => src.COD_ESTADO_CIVIL)
            .Map(dest => dest.DscEstadoCivil, src => src.DSC_ESTADO_CIVIL)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // VERSAO CONFIG
        TypeAdapterConfig<VersaoConfigDto, VersaoConfig>.NewConfig()
            .Map(dest => dest.CodVersao, src => src.COD_VERSAO)
            .Map(dest => dest.DatVersao, src => src.DAT_VERSAO)
            .Map(dest => dest.DscVersao, src => src.DSC_VERSAO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // ESTAGIOTALHAO
        TypeAdapterConfig<EstagioTalhaoDto, EstagioTalhao>.NewConfig()
            .Map(dest => dest.CodEstagioTalhao, src => src.COD_ESTAGIO_TALHAO)
            .Map(dest => dest.NmEstagioTalhao, src => src.NM_ESTAGIO_TALHAO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // TipoIrrigacao
        TypeAdapterConfig<TipoIrrigacaoDto, TipoIrrigacao>.NewConfig()
            .Map(dest => dest.CodTipoIrrigacao, src => src.COD_TIPO_IRRIGACAO)
            .Map(dest => dest.NmTipoIrrigacao, src => src.NM_TIPO_IRRIGACAO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // Raca
        TypeAdapterConfig<RacaDto, Raca>.NewConfig()
            .Map(dest => dest.CodRaca, src => src.COD_RACA)
            .Map(dest => dest.DscRaca, src => src.DSC_RACA)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // Categoria
        TypeAdapterConfig<Categoria, CategoriaDto>.NewConfig()
           .Map(dest => dest.COD_CATEGORIA, src => src.CodCategoria)
           .Map(dest => dest.DSC_CATEGORIA, src => src.DscCategoria)
           .Map(dest => dest.COD_PRIORIDADE, src => src.CodPrioridade);
        // Categoria is one of the few types mapped in both directions. The entity-to-DTO rule
        // above renames only the three fields, while this reverse rule also fills RowId and Ativo,
        // as the other incoming rules do. A round trip therefore keeps the code, description and
        // priority values. It also keeps a non-empty RowId, provided the DTO carries RowId back,
        // but Ativo comes back true even if the entity had it false. When these rules change, keep
        // the three renamed fields matched on both sides, or one direction will silently fall back
        // to name matching.
        TypeAdapterConfig<CategoriaDto, Categoria>.NewConfig()
           .Map(dest => dest.CodCategoria, src => src.COD_CATEGORIA)
           .Map(dest => dest.DscCategoria, src => src.DSC_CATEGORIA)
           .Map(dest => dest.CodPrioridade, src => src.COD_PRIORIDADE)
           .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
           .Map(dest => dest.Ativo, src => true);

        // TipoTelefone
        TypeAdapterConfig<TipoTelefoneDto, TipoTelefone>.NewConfig()
            .Map(dest => dest.CodTipoTelefone, src => src.COD_TIPO_TELEFONE)
            .Map(dest => dest.DscTipoTelefone, src => src.DSC_TIPO_TELEFONE)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // TipoEndereco
        TypeAdapterConfig<TipoEnderecoDto, TipoEndereco>.NewConfig()
            .Map(dest => dest.CodTipoEndereco, src => src.COD_TIPO_ENDERECO)
            .Map(dest => dest.DscTipoEndereco, src => src.DSC_TIPO_ENDERECO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        //TipoFuncao
        TypeAdapterConfig<TipoFuncaoDto, TipoFuncao>.NewConfig()
            .Map(dest => dest.CodTipoFuncao, src => src.CD_TIPO_FUNCAO)
            .Map(dest => dest.DsTipoFuncao, src => src.DS_TIPO_FUNCAO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        //Empresa
        TypeAdapterConfig<EmpresaDto, Empresa>.NewConfig()
           .Map(dest => dest.CodEmpresa, src => src.COD_EMPRESA)
           .Map(dest => dest.NumCnpj, src => src.NUM_CNPJ)
           .Map(dest => dest.DscNomeFantasia, src => src.DSC_NOME_FANTASIA)
           .Map(dest => dest.DscRazaoSocial, src => src.DSC_RAZAO_SOCIAL)
           .Map(dest => dest.CodCnae, src => src.COD_CNAE)
           .Map(dest => dest.DscNaturezaJuridica, src => src.DSC_NATUREZA_JURIDICA)
           .Map(dest => dest.DscSite, src => src.DSC_SITE)
           .Map(dest => dest.NumCep, src => src.NUM_CEP)
           .Map(dest => dest.DscEndereco, src => src.DSC_ENDERECO)
           .Map(dest => dest.Numero, src => src.NUMERO)
           .Map(dest => dest.DscComplemento, src => src.DSC_COMPLEMENTO)
           .Map(dest => dest.DscBairro, src => src.DSC_BAIRRO)
           .Map(dest => dest.NumUFInt, src => src.COD_UF)
           .Map(dest => dest.CodMunicipioInt, src => src.COD_MUNICIPIO)
           .Map(dest => dest.DscEmail, src => src.DSC_EMAIL)
           .Map(dest => dest.FlgEmpresa, src => src.FLG_EMPRESA)
           .Map(dest => dest.NumTelefoneEmpresa, src => src.NUM_TELEFONE_EMPRESA)
           .Map(dest => dest.CodUsuarioInt, src => src.COD_USUARIO)
           .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
           .Map(dest => dest.Ativo, src => true);

        // EnderecoUsuario
        TypeAdapterConfig<EnderecoDto, Domain.Entities.Endereco.Endereco>.NewConfig()
            .Map(dest => dest.CodEndereco, src => src.COD_ENDERECO)
            .Map(dest => dest.NumCep, src => src.NUM_CEP)
            .Map(dest => dest.DscBairro, src => src.DSC_BAIRRO)
            .Map(dest => dest.DscLogradouro, src => src.DSC_LOGRADOURO)
            .Map(dest => dest.DscNumero, src => src.DSC_NUMERO)
            .Map(dest => dest.DscComplemento, src => src.DSC_COMPLEMENTO)
            .Map(dest => dest.NumUFInt, src => src.COD_UF)
            .Map(dest => dest.CodUsuarioInt, src => src.COD_USUARIO)
            .Map(dest => dest.CodMunicipioInt, src => src.COD_MUNICIPIO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // TelefoneUsuario
        TypeAdapterConfig<TelefoneDto, Telefone>.NewConfig()
            .Map(dest => dest.CodTelefone, src => src.COD_TELEFONE)
            .Map(dest => dest.CodUsuario, src => src.COD_USUARIO)
            .Map(dest => dest.DscTelefone, src => src.DSC_TELEFONE)
            .Map(dest => dest.CodTipoTelefoneInt, src => src.COD_TIPO_TELEFONE)
            .Map(dest => dest.CodUsuarioInt, src => src.COD_USUARIO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // UsuarioCategoria
        TypeAdapterConfig<UsuarioCategoriaDto, UsuarioCategoria>.NewConfig()
            .Map(dest => dest.CodUsuarioInt, src => src.COD_USUARIO)
            .Map(dest => dest.CodCategoriaInt, src => src.COD_CATEGORIA)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // UnidadeMedida
        TypeAdapterConfig<UnidadeMedidaDto, UnidadeMedida>.NewConfig()
            .Map(dest => dest.CodUnidadeMedida, src => src.CD_UNIDADE_MEDIDA)
            .Map(dest => dest.NmUnidadeMedida, src => src.NM_UNIDADE_MEDIDA)
            .Map(dest => dest.DsSimbolo, src => src.DS_SIMBOLO)
            .Map(dest => dest.CoUnidadeLancamentoRezolve, src => src.CO_UNIDADE_LANCAMENTO_REZOLVE)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // Indicador
        TypeAdapterConfig<IndicadorDto, Indicador>.NewConfig()
            .Map(dest => dest.CodIndicador, src => src.COD_INDICADOR)
            .Map(dest => dest.NuIndicador, src => src.NU_INDICADOR)
            .Map(dest => dest.DscIndicador, src => src.DSC_INDICADOR)
            .Map(dest => dest.DscSigla, src => src.DSC_SIGLA)
            .Map(dest => dest.DscUnidadeMedida, src => src.DSC_UNIDADE_MEDIDA)
            .Map(dest => dest.NuMesPeriodo, src => src.NU_MES_PERIODO)
            .Map(dest => dest.CodUnidadeMedidaInt, src => src.COD_UNIDADE_MEDIDA)
            .Map(dest => dest.Seq, src => src.SEQ)
            .Map(dest => dest.FlgMensal, src => src.FLG_MENSAL)
            .Map(dest => dest.FlgAnual, src => src.FLG_ANUAL)
            .Map(dest => dest.FlgGeral, src => src.FLG_GERAL)
            .Map(dest => dest.FlgMediaPonderada, src => src.FLG_MEDIA_PONDERADA)
            .Map(dest => dest.TxtDescricao, src => src.TXT_DESCRICAO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // Conversao
        TypeAdapterConfig<ConversaoDto, Conversao>.NewConfig()
            .Map(dest => dest.CodConversao, src => src.COD_CONVERSAO)
            .Map(dest => dest.NmConversao, src => src.NM_CONVERSAO)
            .Map(dest => dest.VlEquivalencia, src => src.VL_EQUIVALENCIA)
            .Map(dest => dest.DsSimbolo, src => src.DS_SIMBOLO)
            .Map(dest => dest.CodUnidadeMedidaInt, src => src.CD_UNIDADE_MEDIDA)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // TipoCampo
        TypeAdapterConfig<TipoCampoDto, TipoCampo>.NewConfig()
            .Map(dest => dest.CodTipoCampo, src => src.COD_TIPO_CAMPO)
            .Map(dest => dest.NmTipoCampo, src => src.NM_TIPO_CAMPO)
            .Map(dest => dest.DsMarcara, src => src.DS_MARCARA)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // TipoColuna
        TypeAdapterConfig<TipoColunaDto, TipoColuna>.NewConfig()
            .Map(dest => dest.CodTipoColuna, src => src.CD_TIPO_COLUNA)
            .Map(dest => dest.NmTipoColuna, src => src.NM_TIPO_COLUNA)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // Grupo
        TypeAdapterConfig<GrupoDto, Grupo>.NewConfig()
            .Map(dest => dest.CodGrupo, src => src.CD_GRUPO)
            .Map(dest => dest.NmGrupo, src => src.NM_GRUPO)
            .Map(dest => dest.CoContaRezolve, src => src.CO_CONTA_REZOLVE)
            .Map(dest => dest.StAtivo, src => src.ST_ATIVO)
            .Map(dest => dest.CoCategoria, src => src.CO_CATEGORIA)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // SubGrupo
        TypeAdapterConfig<SubGrupoDto, SubGrupo>.NewConfig()
            .Map(dest => dest.CodSubgrupo, src => src.CD_SUBGRUPO)
            .Map(dest => dest.CodGrupoInt, src => src.CD_GRUPO)
            .Map(dest => dest.NmSubgrupo, src => src.NM_SUBGRUPO)
            .Map(dest => dest.CoContaRezolve, src => src.CO_CONTA_REZOLVE)
            .Map(dest => dest.StAtivo, src => src.ST_ATIVO)
            .Map(dest => dest.FlgLancamentoMensal, src => src.FLG_LANCAMENTO_MENSAL)
            .Map(dest => dest.FlgAmbiental, src => src.FLG_AMBIENTAL)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // Coluna
        TypeAdapterConfig<Dtos.Common.ColunaDto, Coluna>.NewConfig()
            .Map(dest => dest.CodColuna, src => src.COD_COLUNA)
            .Map(dest => dest.NomColuna, src => src.NOM_COLUNA)
            .Map(dest => dest.CoColuna, src => src.CO_COLUNA)
            .Map(dest => dest.CodTipoColunaInt, src => src.COD_TIPO_COLUNA)
            .Map(dest => dest.DscFormula, src => src.DSC_FORMULA)
            .Map(dest => dest.CodSubgrupoInt, src => src.COD_SUBGRUPO)
            .Map(dest => dest.FlgColunaCalculada, src => src.FLG_COLUNA_CALCULADA)
            .Map(dest => dest.DscCampoRezolve, src => src.DSC_CAMPO_REZOLVE)
            .Map(dest => dest.NumOrdem, src => src.NUM_ORDEM)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // Item
        TypeAdapterConfig<ItemDto, Item>.NewConfig()
            .Map(dest => dest.CodItem, src => src.CD_ITEM)
            .Map(dest => dest.NmItem, src => src.NM_ITEM)
            .Map(dest => dest.CodUnidadeMedidaInt, src => src.CD_UNIDADE_MEDIDA)
            .Map(dest => dest.CodSubGrupoInt, src => src.CD_SUBGRUPO)
            .Map(dest => dest.FlgBloquearLancamento, src => src.FLG_BLOQUEAR_LANCAMENTO)
            .Map(dest => dest.CoItemRezolve, src => src.CO_ITEM_REZOLVE)
            .Map(dest => dest.DsTabelaRezolve, src => src.DS_TABELA_REZOLVE)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // ItemDetalheDto
        TypeAdapterConfig<ItemDetalheDto, ItemDetalhe>.NewConfig()
            .Map(dest => dest.CodItemDetalhe, src => src.COD_ITEM_DETALHE)
            .Map(dest => dest.CodItemPrincipalInt, src => src.COD_ITEM_PRINCIPAL)
            .Map(dest => dest.CodItemInt, src => src.COD_ITEM)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // IndicadorConfigDto
        TypeAdapterConfig<IndicadorConfigDto, IndicadorConfig>.NewConfig()
            .Map(dest => dest.CodIndicadorConfig, src => src.COD_INDICADOR_CONFIG)
            .Map(dest => dest.DscVariavel, src => src.DSC_VARIAVEL)
            .Map(dest => dest.CodIndicadorInt, src => src.COD_INDICADOR)
            .Map(dest => dest.CodAtividadeInt, src => src.COD_ATIVIDADE)
            .Map(dest => dest.CodGrupoInInt, src => src.COD_GRUPO_IN)
            .Map(dest => dest.CodGrupoNotInt, src => src.COD_GRUPO_NOT)
            .Map(dest => dest.CodSubgrupoInInt, src => src.COD_SUBGRUPO_IN)
            .Map(dest => dest.CodSubgrupoNotInt, src => src.COD_SUBGRUPO_NOT)
            .Map(dest => dest.CodItemInInt, src => src.COD_ITEM_IN)
            .Map(dest => dest.CodItemNotInt, src => src.COD_ITEM_NOT)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // ProjetoAtividadeDto
        TypeAdapterConfig<ProjetoAtividadeDto, ProjetoAtividade>.NewConfig()
            .Map(dest => dest.CodProjeto, src => src.COD_PROJETO)
            .Map(dest => dest.CodAtividade, src => src.COD_ATIVIDADE)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // ProjetoDto
        TypeAdapterConfig<ProjetoDto, Projeto>.NewConfig()
            .Map(dest => dest.CodProjeto, src => src.CD_PROJETO)
            .Map(dest => dest.NmProjeto, src => src.NM_PROJETO)
            .Map(dest => dest.StAtivo, src => src.ST_ATIVO)
            .Map(dest => dest.StAbcCerrado, src => src.ST_ABC_CERRADO)
            .Map(dest => dest.CoProjetoRezolve, src => src.CO_PROJETO_REZOLVE)
            .Map(dest => dest.DatInicioProjeto, src => src.DAT_INICIO_PROJETO)
            .Map(dest => dest.DatPrevisaoFimProjeto, src => src.DAT_PREVISAO_FIM_PROJETO)
            .Map(dest => dest.DatEncerramentoProjeto, src => src.DAT_ENCERRAMENTO_PROJETO)
            .Map(dest => dest.DscProjeto, src => src.DSC_PROJETO)
            .Map(dest => dest.CodAtividade, src => src.CD_ATIVIDADE)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // Entity to DTO: the entity's CodCategoria, CodProjeto, CodPropriedade and CodUsuario go
        // to the *_GUID members, and the CodUsuarioNavigation object goes to USUARIO. Mapster
        // adapts that nested object with whatever rule is registered for its pair. The reverse
        // rule just below instead reads the plain COD_* members into the *Int members. So a DTO
        // made by this rule and then adapted back gets its *Int values from COD_* fields this rule
        // never sets, and those values come only from name matching or from what the caller filled
        // in.
        TypeAdapterConfig<PropriedadeUsuario, PropriedadeUsuarioDto>.NewConfig()
            .Map(dest => dest.COD_CATEGORIA_GUID, src => src.CodCategoria)
            .Map(dest => dest.COD_PROJETO_GUID, src => src.CodProjeto)
            .Map(dest => dest.COD_PROPRIEDADE_GUID, src => src.CodPropriedade)
            .Map(dest => dest.COD_PROPRIEDADE_USUARIO, src => src.CodPropriedadeUsuario)
            .Map(dest => dest.COD_USUARIO_GUID, src => src.CodUsuario)
            .Map(dest => dest.DSC_NOME, src => src.DscNome)
            .Map(dest => dest.FLG_SEXO, src => src.FlgSexo)
            .Map(dest => dest.NUM_CPF, src => src.NumCpf)
            .Map(dest => dest.USUARIO, src => src.CodUsuarioNavigation);

        // PropriedadeUsuarioDto
        TypeAdapterConfig<PropriedadeUsuarioDto, PropriedadeUsuario>.NewConfig()
            .Map(dest => dest.CodPropriedadeUsuario, src => src.COD_PROPRIEDADE_USUARIO)
            .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
            .Map(dest => dest.CodUsuarioInt, src => src.COD_USUARIO)
            .Map(dest => dest.CodCategoriaInt, src => src.COD_CATEGORIA)
            .Map(dest => dest.CodProjetoInt, src => src.COD_PROJETO)
            .Map(dest => dest.CodTipoFuncaoInt, src => src.COD_TIPO_FUNCAO)
            .Map(dest => dest.NumCpf, src => src.NUM_CPF)
            .Map(dest => dest.DscNome, src => src.DSC_NOME)
            .Map(dest => dest.FlgSexo, src => src.FLG_SEXO)
            .Map(dest => dest.NumTelefone, src => src.NUM_TELEFONE)
            .Map(dest => dest.DscEmail, src => src.DSC_EMAIL)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);

        // PropriedadeAtividadeDto
        TypeAdapterConfig<PropriedadeAtividadeDto, PropriedadeAtividade>.NewConfig()
            .Map(dest => dest.CodAtividadeInt, src => src.CD_ATIVIDADE)
            .Map(dest => dest.CodPropriedadeInt, src => src.CD_PROPRIEDADE)
            .Map(dest => dest.CodPropriedadeAtividade, src => src.CD_PROPRIEDADE_ATIVIDADE)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // PropriedadeProjetoDto
        TypeAdapterConfig<PropriedadeProjetoDto, PropriedadeProjeto>.NewConfig()
            .Map(dest => dest.CodPropriedadeProjeto, src => src.CD_PROPRIEDADE_PROJETO)
            .Map(dest => dest.CodPropriedadeInt, src => src.CD_PROPRIEDADE)
            .Map(dest => dest.CodProjetoInt, src => src.CD_PROJETO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // TECNICO PROPRIEDADE
        TypeAdapterConfig<PropriedadeTecnicoDto, PropriedadeTecnico>.NewConfig()
            .Map(dest => dest.CodPropriedadeTecnico, src => src.COD_PROPRIEDADE_TECNICO)
            .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
            .Map(dest => dest.CodUsuarioTecnicoInt, src => src.COD_USUARIO_TECNICO)
            .Map(dest => dest.CodUsuarioSupervisorInt, src => src.COD_USUARIO_SUPERVISOR)
            .Map(dest => dest.CodProjetoInt, src => src.COD_PROJETO)
            .Map(dest => dest.DatInicio, src => src.DAT_INICIO)
            .Map(dest => dest.DatTermino, src => src.DAT_TERMINO)
            .Map(dest => dest.CodTecnicoRezolve, src => src.COD_TECNICO_REZOLVE)
            .Map(dest => dest.CodCoordenadorAreaInt, src => src.COD_COORDENADOR_AREA)
            .Map(dest => dest.CodAtividadeInt, src => src.COD_ATIVIDADE)
            .Map(dest => dest.CodProdutorInt, src => src.COD_PRODUTOR)
            .Map(dest => dest.DatSolicitacao, src => src.DAT_SOLICITACAO)
            .Map(dest => dest.DscMotivo, src => src.DSC_MOTIVO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // Propriedade
        TypeAdapterConfig<PropriedadeCulturaSecundariaDto, PropriedadeCulturaSecundaria>.NewConfig()
            .Map(dest => dest.CodCulturaSecundaria, src => src.COD_CULTURA_SECUNDARIA)
            .Map(dest => dest.CodCulturaInt, src => src.COD_CULTURA)
            .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty || src.RowId == null ? (Guid?)Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // AtividadeSubGrupo
        TypeAdapterConfig<AtividadeSubGrupoDto, AtividadeSubGrupo>.NewConfig()
            .Map(dest => dest.CodAtividadeSubgrupo, src => src.COD_ATIVIDADE_SUBGRUPO)
            .Map(dest => dest.CodAtividadeInt, src => src.COD_ATIVIDADE)
            .Map(dest => dest.CodSubGrupoInt, src => src.COD_SUBGRUPO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // AtividadeItemDto
        TypeAdapterConfig<AtividadeItemDto, AtividadeItem>.NewConfig()
            .Map(dest => dest.CodAtividadeItem, src => src.COD_ATIVIDADE_ITEM)
            .Map(dest => dest.CodAtividadeInt, src => src.COD_ATIVIDADE)
            .Map(dest => dest.CodItemInt, src => src.COD_ITEM)
            .Map(dest => dest.FlgRateio, src => src.FLG_RATEIO)
            .Map(dest => dest.FlgBloquearLancamento, src => src.FLG_BLOQUEAR_LANCAMENTO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // AnaliseConsistencia
        TypeAdapterConfig<AnaliseConsistenciaDto, AnaliseConsistencia>.NewConfig()
            .Map(dest => dest.CodAnaliseConsistencia, src => src.COD_ANALISE_CONSISTENCIA)
            .Map(dest => dest.CodSubGrupoInt, src => src.COD_SUBGRUPO)
            .Map(dest => dest.CodItemInt, src => src.COD_ITEM)
            .Map(dest => dest.CodColunaInt, src => src.COD_COLUNA)
            .Map(dest => dest.VlrMinimo, src => src.VLR_MINIMO)
            .Map(dest => dest.VlrMaximo, src => src.VLR_MAXIMO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // VISITA CALENDARIO DTO
        TypeAdapterConfig<VisitaCalendarioDto, VisitaCalendario>.NewConfig()
            .Map(dest => dest.Id, src => src.ID)
            .Map(dest => dest.Start, src => src.START)
            .Map(dest => dest.Title, src => src.TITLE)
            .Map(dest => dest.NomeProdutor, src => src.NOME_PRODUTOR)
            .Map(dest => dest.NumTelefone, src => src.NUM_TELEFONE)
            .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // SITUACAO REL VISITA DTO
        TypeAdapterConfig<SituacaoRelVisitaDto, SituacaoRelVisita>.NewConfig()
            .Map(dest => dest.CodSituacaoRelVisita, src => src.COD_SITUACAO_REL_VISITA)
            .Map(dest => dest.DscSituacao, src => src.DSC_SITUACAO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // SITUACAO VISITA DTO
        TypeAdapterConfig<SituacaoVisitaDto, SituacaoVisita>.NewConfig()
            .Map(dest => dest.CodSituacaoVisita, src => src.COD_SITUACAO_VISITA)
            .Map(dest => dest.DscSituacao, src => src.DSC_SITUACAO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // Education records are adapted like the other incoming types. COD_USUARIO and
        // COD_FORMACAO_ACADEMICA go to the *Int members, and the course, workload, completion
        // flag, end date and institution fields are renamed one by one. The standard RowId rule
        // applies: keep a non-empty RowId, replace Guid.Empty with a new one, and set Ativo to
        // true. The Formulario block after it is the only one here whose entity RowId ignores the
        // source. It is always a new Guid, and the DTO's own RowId is kept in IdRow, so adapting
        // the same form twice gives two different keys.
        TypeAdapterConfig<EscolaridadeDto, Escolaridade>.NewConfig()
            .Map(dest => dest.CodEscolaridade, src => src.COD_ESCOLARIDADE)
            .Map(dest => dest.CodUsuarioInt, src => src.COD_USUARIO)
            .Map(dest => dest.CodFormacaoAcademicaInt, src => src.COD_FORMACAO_ACADEMICA)
            .Map(dest => dest.DscCurso, src => src.DSC_CURSO)
            .Map(dest => dest.NumCh, src => src.NUM_CH)
            .Map(dest => dest.FlgConcluido, src => src.FLG_CONCLUIDO)
            .Map(dest => dest.DatTermino, src => src.DAT_TERMINO)
            .Map(dest => dest.DscIntituicao, src => src.DSC_INTITUICAO)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId)
            .Map(dest => dest.Ativo, src => true);

        // Formulario: the DTO's string RowId is the entity's IdRow; RowId is the Guid key.
        TypeAdapterConfig<Dtos.Formulario.FormularioDto, Domain.Entities.Formulario.Formulario>.NewConfig()
            .Map(dest => dest.IdRow, src => src.RowId)
            .Map(dest => dest.RowId, src => Guid.NewGuid());
    }
}
