/*
 * Carries a rural property's record: external integer codes, location and address, document
 * numbers and their presence flags, principal and secondary cultures, and commercialization and
 * production-system links. It also holds areas, contact data, visit counts and nested area,
 * activity, user and talhao DTOs. Several members are typed object, so their shape is whatever
 * JSON arrives.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Talhao;
using System.Text.Json.Serialization;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Usuario;

namespace SolvoRa.Application.Requests.Propriedade;

public class PropriedadeRequest : RequestBase
{
    /// <summary>
    /// Atividade is a non-nullable Guid, so leaving it out of the JSON yields the default Guid
    /// rather than null.
    /// </summary>
    [JsonPropertyName("ATIVIDADE")] public Guid Atividade { get; set; }

    [JsonPropertyName("CD_MUNICIPIO")]    public Guid? CodMunicipio { get; set; }

    /// <summary>
    /// The municipality appears as CD_MUNICIPIO, a Guid id, and as CD_ORI_MUNICIPIO, an int,
    /// besides the NOM_MUNICIPIO name.
    /// </summary>
    [JsonPropertyName("CD_ORI_MUNICIPIO")]  public int? CdOriMunicipio { get; set; }

    /// <summary>
    /// The REZOLVE-suffixed codes are nullable ints, separate from the Guid keys used for
    /// municipality, regional and the other links.
    /// </summary>
    [JsonPropertyName("CD_PRODUTOR_REZOLVE")]    public int? CodProdutorRezolve { get; set; }

    [JsonPropertyName("CD_PROPRIEDADE_REZOLVE")]    public int? CodPropriedadeRezolve { get; set; }

    [JsonPropertyName("CD_REGIONAL")]    public Guid? CodRegional { get; set; }

    [JsonPropertyName("CD_SINDICATO_REZOLVE")]    public int? CodSindicatoRezolve { get; set; }
    [JsonPropertyName("CD_TECNICO_REZOLVE")]    public int? CodTecnicoRezolve { get; set; }

    [JsonPropertyName("COD_CULTURA_PRINCIPAL")]    public Guid? CodCulturaPrincipal { get; set; }

    /// <summary>
    /// Secondary cultures come as a list of ids, while the principal culture is a single id plus
    /// the untyped CULTURA_PRINCIPAL member.
    /// </summary>
    [JsonPropertyName("COD_CULTURA_SECUNDARIA")]    public List<Guid>? CodCulturaSecundaria { get; set; }

    [JsonPropertyName("COD_PROD_COMERCIALIZACAO")]    public Guid? CodProdComercializacao { get; set; }

    /// <summary>
    /// The property key is a nullable int here, not a Guid like most other ids.
    /// </summary>
    [JsonPropertyName("COD_PROPRIEDADE")]    public int? CodPropriedade { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE_TECNICO")]    public Guid? CodPropriedadeTecnico { get; set; }

    [JsonPropertyName("COD_SISTEMA_PROD")]    public Guid? CodSistemaProd { get; set; }

    [JsonPropertyName("COD_TIPO_ENDERECO")]    public Guid? CodTipoEndereco { get; set; }

    [JsonPropertyName("COD_USUARIO_TECNICO")]    public Guid? CodUsuarioTecnico { get; set; }

    [JsonPropertyName("CO_INSCRICAO_RURAL")]    public string? CoInscricaoRural { get; set; }

    /// <summary>
    /// Typed object, so System.Text.Json fills it with a JsonElement holding whatever JSON arrived;
    /// the same holds for the two Pisci members below.
    /// </summary>
    [JsonPropertyName("CULTURA_PRINCIPAL")]    public object? CulturaPrincipal { get; set; }

    /// <summary>
    /// null! only silences nullable warnings; these strings stay null until the JSON supplies them.
    /// </summary>
    [JsonPropertyName("DSC_CAR")]    public string DscCar { get; set; } = null!;

    [JsonPropertyName("DSC_COMO_CHEGAR")]    public string DscComoChegar { get; set; } = null!;

    [JsonPropertyName("DSC_EMAIL")]    public string DscEmail { get; set; } = null!;

    [JsonPropertyName("DSC_INSCRICAO")]    public string DscInscricao { get; set; } = null!;

    [JsonPropertyName("DSC_LATITUDE")]    public string? DscLatitude { get; set; }

    [JsonPropertyName("DSC_LONGITUDE")]    public string? DscLongitude { get; set; }

    [JsonPropertyName("DSC_NUMERO")]    public string? DscNumero { get; set; }

    [JsonPropertyName("DSC_REFERENCIA")]    public string? DscReferencia { get; set; }

    [JsonPropertyName("DSC_RESPONSAVEL")]    public string? DscResponsavel { get; set; }

    [JsonPropertyName("DS_BAIRRO")]    public string? DsBairro { get; set; }

    [JsonPropertyName("DS_CIDADE")]    public string DsCidade { get; set; } = null!;

    [JsonPropertyName("DS_COMPLEMENTO")]    public string? DsComplemento { get; set; }

    /// <summary>
    /// Declared nullable yet given null!, so like the others it starts as null.
    /// </summary>
    [JsonPropertyName("DS_LOGRADOURO")]    public string? DsLogradouro { get; set; } = null!;

    /// <summary>
    /// The FLG_TEM flags are non-nullable bools and read as false when absent from the JSON.
    /// </summary>
    [JsonPropertyName("FLG_TEM_CAR")]    public bool FlgTemCar { get; set; }

    [JsonPropertyName("FLG_TEM_CCIR")]    public bool FlgTemCcir { get; set; }

    [JsonPropertyName("FLG_TEM_CNPJ")]    public bool FlgTemCnpj { get; set; }

    [JsonPropertyName("FLG_TEM_DAP")]    public bool FlgTemDap { get; set; }

    [JsonPropertyName("FLG_TEM_INCRA")]    public bool FlgTemIncra { get; set; }

    [JsonPropertyName("FLG_TEM_INSCRICAO_RURAL")]    public bool FlgTemInscricaoRural { get; set; }

    [JsonPropertyName("NM_IMOVEL")]    public string NmImovel { get; set; } = null!;

    [JsonPropertyName("NOM_MUNICIPIO")]    public string? NomMunicipio { get; set; }

    [JsonPropertyName("NUM_DAP")]    public string? NumDap { get; set; }

    [JsonPropertyName("NUM_ORI_UF")]    public int? NumOriUf { get; set; }

    [JsonPropertyName("NUM_TELEFONE")]    public string NumTelefone { get; set; } = null!;

    /// <summary>
    /// Despite the NUM_ prefix, NUM_UF carries a Guid id, while NUM_ORI_UF above holds an int.
    /// </summary>
    [JsonPropertyName("NUM_UF")]    public Guid? CodUF { get; set; }

    [JsonPropertyName("NU_AREA_ARRENDADA")]    public decimal? NuAreaArrendada { get; set; }

    [JsonPropertyName("NU_AREA_PROPRIEDADE")]    public decimal? NuAreaPropriedade { get; set; }

    [JsonPropertyName("NU_CEP")]    public string? NuCep { get; set; }

    [JsonPropertyName("NU_CNPJ")]    public string? NuCnpj { get; set; }

    [JsonPropertyName("NU_ID_INCRA")]    public string? NuIdIncra { get; set; }

    [JsonPropertyName("NU_ID_RECEITA")]    public string? NuIdReceita { get; set; }

    [JsonPropertyName("PISCI_PRODUTO_COMERCIALIZACAO")]    public object? PisciProdutoComercializacao { get; set; }

    [JsonPropertyName("PISCI_SISTEMA_PROD")]    public object? PisciSistemaProd { get; set; }

    /// <summary>
    /// The nested DTOs for the active area, activities, users and talhoes are nullable with no
    /// initializer, so each stays null when omitted.
    /// </summary>
    [JsonPropertyName("PROPRIEDADE_AREA_ATIVA")]
    public PropriedadeAreaReturnDto? PropriedadeAreaAtiva { get; set; }

    [JsonPropertyName("PROPRIEDADE_ATIVIDADE")]
    public List<PropriedadeAtividadeReturnDto>? PropriedadeAtividades { get; set; }

    [JsonPropertyName("PROPRIEDADE_USUARIO")]
    public List<PropriedadeUsuarioReturnDto>? PropriedadeUsuarios { get; set; }

    /// <summary>
    /// Visit counts are nullable ints and stay null when absent.
    /// </summary>
    [JsonPropertyName("QTD_VISITAS")]    public int? QtdVisitas { get; set; }

    [JsonPropertyName("QTD_VISITAS_MES_ATUAL")]    public int? QtdVisitasMesAtual { get; set; }

    [JsonPropertyName("SIGLA_UF")]    public string? SiglaUf { get; set; }

    [JsonPropertyName("ST_CADASTRO_PROPRIEDADE")]    public string StCadastroPropriedade { get; set; } = null!;

    [JsonPropertyName("ST_VISITA_AGENDADA")]    public string StVisitaAgendada { get; set; } = null!;

    [JsonPropertyName("TALHAO")]    public List<TalhaoReturnDto>? Talhao { get; set; }
}
