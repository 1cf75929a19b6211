/*
 * Shapes the full detail view of a rural property for JSON output by extending the grid row type
 * with address, registration, document flags and child collections. Several members are computed
 * on read rather than stored. Visit counts come from the VISITA collection. The technician,
 * activity and registration status are all derived from the PROPRIEDADE_TECNICO links. VISITA,
 * PROPRIEDADE_TECNICO, MUNICIPIO and UNIDADE_FEDERACAO are hidden from JSON and serve only as
 * inputs to those derived values, so they must be populated before serialization for the output to
 * mean anything.
 */
using SolvoRa.Application.Dtos.Cultura;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.ProdutivoBovinoCorte;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Domain.Entities.Endereco;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Endereco;

namespace SolvoRa.Application.Dtos.Propriedade;

public class PropriedadeReturnDto : PropriedadeReturnGridDto
{

    /// <summary>
    /// Counts only visits whose DatExclusao is null, so soft-deleted visits are excluded. This
    /// override declares only a getter, so every read recomputes the count from VISITA and ignores
    /// any value assigned through the base setter.
    /// </summary>
    [JsonPropertyName("QTD_VISITAS")]
    public override int QTD_VISITAS { get => VISITA.Count(w => w.DatExclusao == null); }
    [JsonPropertyName("QTD_VISITAS_MES_ATUAL")]
    public override int QTD_VISITAS_MES_ATUAL {
        get {
            // The window runs from day 1 at midnight of the month given by BrasiliaTime.Now to one
            // tick before day 1 of the next month. For a 30-day month that is day 1 00:00:00
            // through day 30 23:59:59.9999999, so any time on the last day still counts.
            DateTime primeiroDiaDoMesAtual = new(BrasiliaTime.Now.Year, BrasiliaTime.Now.Month, 1);
            DateTime ultimoDiaDoMesAtual = primeiroDiaDoMesAtual.AddMonths(1).AddTicks(-1);
            // Both bounds are inclusive, and soft-deleted visits are skipped just as in
            // QTD_VISITAS.
            return VISITA.Count(w => w.DAT_VISITA >= primeiroDiaDoMesAtual && w.DAT_VISITA <= ultimoDiaDoMesAtual && w.DatExclusao == null);
        }
    }

    /// <summary>
    /// Yields "sim" when at least one non-deleted visit falls inside the current-month window of
    /// QTD_VISITAS_MES_ATUAL, and "não" otherwise.
    /// </summary>
    [JsonPropertyName("ST_VISITA_AGENDADA")]
    public override string ST_VISITA_AGENDADA => QTD_VISITAS_MES_ATUAL > 0 ? "sim" : "não";

    [JsonPropertyName("PROPRIEDADE_AREA_ATIVA")]
    public PropriedadeAreaDto PROPRIEDADE_AREA_ATIVA { get; set; }

    [JsonPropertyName("DAT_INCLUSAO")]
    public DateTime? DAT_INCLUSAO { get; set; }

    [JsonPropertyName("DAT_ALTERACAO")]
    public DateTime? DAT_ALTERACAO { get; set; }

    [JsonPropertyName("DAT_EXCLUSAO")]
    public DateTime? DAT_EXCLUSAO { get; set; }

    [JsonPropertyName("DAT_SINCRONIZACAO")]
    public virtual DateTime? DAT_SINCRONIZACAO { get; set; }

    [JsonPropertyName("COD_USUARIO_INCLUSAO")]
    public Guid? COD_USUARIO_INCLUSAO { get; set; }

    [JsonPropertyName("COD_USUARIO_ALTERACAO")]
    public Guid? COD_USUARIO_ALTERACAO { get; set; }

    [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
    public Guid? COD_USUARIO_EXCLUSAO { get; set; }

    [JsonPropertyName("COD_USUARIO_TECNICO")]
    public Guid? COD_USUARIO_TECNICO
    {
        get
        {
            // The active link is the first one with no DAT_TERMINO and no DatExclusao. The result
            // is null when the collection is empty or when no link qualifies. If several links are
            // open at once, collection order decides which technician is returned.
            return PROPRIEDADE_TECNICO.Count > 0 ? PROPRIEDADE_TECNICO.FirstOrDefault(w => !w.DAT_TERMINO.HasValue && w.DatExclusao is null)?.COD_USUARIO_TECNICO_GUID : null;
        }
    }

    /// <summary>
    /// Backing cache for ATIVIDADE. Both null and Guid.Empty mean the value has not been resolved
    /// yet.
    /// </summary>
    private Guid? _atividade;

    [JsonPropertyName("ATIVIDADE")]
    public Guid ATIVIDADE
    {
        get
        {
            // Resolves lazily with the same active-link rule as COD_USUARIO_TECNICO and caches the
            // result, so later reads skip the scan. A value assigned through the setter is kept
            // unless it is Guid.Empty, which triggers derivation again. When no active link has an
            // activity, the cache stays null, every read rescans, and the result is Guid.Empty.
            if (_atividade == Guid.Empty || !_atividade.HasValue)
            {
                _atividade = PROPRIEDADE_TECNICO.FirstOrDefault(w => !w.DAT_TERMINO.HasValue && w.DatExclusao is null)?.COD_ATIVIDADE_GUID;
            }

            return _atividade ?? Guid.Empty;
        }
        set
        {
            _atividade = value;
        }
    }

    /// <summary>
    /// Takes the RowId of the first link in collection order without filtering on DAT_TERMINO or
    /// DatExclusao. It can therefore point at an ended or deleted link when such a link comes
    /// first.
    /// </summary>
    [JsonPropertyName("COD_PROPRIEDADE_TECNICO")]
    public Guid? COD_PROPRIEDADE_TECNICO => PROPRIEDADE_TECNICO.Select(s => s.RowId).FirstOrDefault();

    
    /// <summary>
    /// This property and SIGLA_UF both read through navigation objects that are hidden from JSON.
    /// Each gives null when its navigation object is not set.
    /// </summary>
    [JsonPropertyName("NOM_MUNICIPIO")]
    public string? NOM_MUNICIPIO => MUNICIPIO?.NOM_MUNICIPIO;

    [JsonPropertyName("SIGLA_UF")]
    public string? SIGLA_UF => UNIDADE_FEDERACAO?.SIGLA_UF;

    /// <summary>
    /// The checks run in a fixed order and the first match wins. Example: with link A having no
    /// DAT_SOLICITACAO but a project, and link B having DAT_SOLICITACAO set, the result is
    /// "Aprovado", because A passes the first test before B is considered.
    /// </summary>
    [JsonPropertyName("ST_CADASTRO_PROPRIEDADE")]
    public override string ST_CADASTRO_PROPRIEDADE
    {
        get
        {
            if (PROPRIEDADE_TECNICO.Any(w => w.DAT_SOLICITACAO == null && w.COD_PROJETO_GUID != null))
            {
                return "Aprovado";
            }


            // Reached only when no link is both unrequested and tied to a project. Any pending
            // request then outranks the missing-activity and missing-project states.
            if (PROPRIEDADE_TECNICO.Any(a => a.DAT_SOLICITACAO != null))
            {
                return "Aguardando Finalização de Vínculo";
            }

            // The Count != 0 guard stops a property with no technician links from being reported
            // as lacking an activity.
            if (PROPRIEDADE_TECNICO.Count != 0 && PROPRIEDADE_ATIVIDADE.Count <= 0)
            {
                return "Propriedade Sem Atividade Vinculada";
            }

            // By this point every link has a null DAT_SOLICITACAO and a null project, so this test
            // matches whenever at least one link exists. The final fallback is therefore reached
            // only when PROPRIEDADE_TECNICO is empty.
            if (PROPRIEDADE_TECNICO.Any(a => a.COD_PROJETO_GUID == null))
            {
                return "Propriedade Sem Projeto Vinculada para o Técnico";
            }

            return "Aguardando Aprovação";
        }
    }

    [JsonPropertyName("COD_CULTURA_PRINCIPAL")]
    public Guid? COD_CULTURA_PRINCIPAL { get; set; }

    [JsonPropertyName("CULTURA_PRINCIPAL")]
    public CulturaDto? CULTURA_PRINCIPAL { get; set; }

    [JsonPropertyName("COD_PROD_COMERCIALIZACAO")]
    public Guid? COD_PROD_COMERCIALIZACAO { get; set; }

    [JsonPropertyName("COD_SISTEMA_PROD")]
    public Guid? COD_SISTEMA_PROD { get; set; }

    [JsonPropertyName("PISCI_SISTEMA_PROD")]
    public PisciSistemaProdDto PISCI_SISTEMA_PROD { get; set; }

    [JsonPropertyName("PISCI_PRODUTO_COMERCIALIZACAO")]
    public PisciProdutoComercializacaoDto PISCI_PRODUTO_COMERCIALIZACAO { get; set; }

    [JsonPropertyName("NU_CNPJ")]
    public string? NU_CNPJ { get; set; }

    [JsonPropertyName("NU_ID_RECEITA")]
    public string? NU_ID_RECEITA { get; set; }

    [JsonPropertyName("NU_ID_INCRA")]
    public string? NU_ID_INCRA { get; set; }

    [JsonPropertyName("NU_CEP")]
    public string? NU_CEP { get; set; }

    [JsonPropertyName("CD_REGIONAL")]
    public Guid? CD_REGIONAL { get; set; }

    [JsonPropertyName("CD_MUNICIPIO")]
    public Guid? CD_MUNICIPIO { get; set; }

    [JsonPropertyName("NUM_UF")]
    public Guid? NUM_UF { get; set; }

    [JsonPropertyName("NUM_DAP")]
    public string? NUM_DAP { get; set; }

    /// <summary>
    /// Hidden from JSON. Only its NUM_UF and SIGLA_UF reach the output, through NUM_ORI_UF and
    /// SIGLA_UF.
    /// </summary>
    [JsonIgnore]
    public virtual UnidadeFederacaoDto UNIDADE_FEDERACAO { get; set; }

    /// <summary>
    /// Backing field for NUM_ORI_UF. Null means the value falls back to UNIDADE_FEDERACAO.
    /// </summary>
    private int? _num_ori_uf;

    [JsonPropertyName("NUM_ORI_UF")]
    public int? NUM_ORI_UF
    {
        get
        {
            // On the first read that finds a non-null NUM_UF, copies it from the navigation object
            // and caches it. An explicit set takes precedence, and setting null makes the next
            // read derive the value again. While the navigation object is missing, the result
            // stays null and the lookup is retried on every read.
            if (_num_ori_uf == null)
            {
                _num_ori_uf = UNIDADE_FEDERACAO?.NUM_UF;
            }

            return _num_ori_uf;
        }
        set => _num_ori_uf = value;
    }

    private int? _cd_ori_municipio;

    [JsonPropertyName("CD_ORI_MUNICIPIO")]
    public int? CD_ORI_MUNICIPIO
    {
        get
        {
            // Uses the same lazy fallback as NUM_ORI_UF, taking COD_MUNICIPIO from MUNICIPIO.
            if (_cd_ori_municipio == null)
            {
                _cd_ori_municipio = MUNICIPIO?.COD_MUNICIPIO;
            }

            return _cd_ori_municipio;
        }
        set => _cd_ori_municipio = value;
    }

    [JsonIgnore]
    public virtual MunicipioDto MUNICIPIO { get; set; }

    [JsonPropertyName("DS_CIDADE")]
    public string? DS_CIDADE { get; set; }

    [JsonPropertyName("DS_LOGRADOURO")]
    public string? DS_LOGRADOURO { get; set; }

    [JsonPropertyName("DS_COMPLEMENTO")]
    public string? DS_COMPLEMENTO { get; set; }

    [JsonPropertyName("DS_BAIRRO")]
    public string? DS_BAIRRO { get; set; }

    [JsonPropertyName("NU_AREA_ARRENDADA")]
    public decimal? NU_AREA_ARRENDADA { get; set; }

    [JsonPropertyName("NU_AREA_PROPRIEDADE")]
    public decimal? NU_AREA_PROPRIEDADE { get; set; }

    [JsonPropertyName("CD_SINDICATO_REZOLVE")]
    public int? CD_SINDICATO_REZOLVE { get; set; }

    [JsonPropertyName("CD_PROPRIEDADE_REZOLVE")]
    public int? CD_PROPRIEDADE_REZOLVE { get; set; }

    [JsonPropertyName("CO_INSCRICAO_RURAL")]
    public string? CO_INSCRICAO_RURAL { get; set; }

    [JsonPropertyName("CD_PRODUTOR_REZOLVE")]
    public int? CD_PRODUTOR_REZOLVE { get; set; }

    [JsonPropertyName("CD_TECNICO_REZOLVE")]
    public int? CD_TECNICO_REZOLVE { get; set; }

    [JsonPropertyName("DSC_INSCRICAO")]
    public string? DSC_INSCRICAO { get; set; }

    [JsonPropertyName("DSC_EMAIL")]
    public string? DSC_EMAIL { get; set; }

    [JsonPropertyName("NUM_TELEFONE")]
    public string? NUM_TELEFONE { get; set; }

    [JsonPropertyName("COD_TIPO_ENDERECO")]
    public Guid? COD_TIPO_ENDERECO { get; set; }

    [JsonPropertyName("DSC_NUMERO")]
    public string? DSC_NUMERO { get; set; }

    [JsonPropertyName("DSC_REFERENCIA")]
    public string? DSC_REFERENCIA { get; set; }

    [JsonPropertyName("DSC_RESPONSAVEL")]
    public string? DSC_RESPONSAVEL { get; set; }

    [JsonPropertyName("DSC_LATITUDE")]
    public string? DSC_LATITUDE { get; set; }

    [JsonPropertyName("DSC_LONGITUDE")]
    public string? DSC_LONGITUDE { get; set; }

    [JsonPropertyName("DSC_COMO_CHEGAR")]
    public string? DSC_COMO_CHEGAR { get; set; }

    [JsonPropertyName("DSC_CAR")]
    public string? DSC_CAR { get; set; }

    [JsonPropertyName("FLG_TEM_CAR")]
    public bool FLG_TEM_CAR { get; set; }

    [JsonPropertyName("FLG_TEM_CNPJ")]
    public bool FLG_TEM_CNPJ { get; set; }

    [JsonPropertyName("FLG_TEM_CCIR")]
    public bool FLG_TEM_CCIR { get; set; }

    [JsonPropertyName("FLG_TEM_INCRA")]
    public bool FLG_TEM_INCRA { get; set; }

    [JsonPropertyName("FLG_TEM_INSCRICAO_RURAL")]
    public bool FLG_TEM_INSCRICAO_RURAL { get; set; }

    [JsonPropertyName("FLG_TEM_DAP")]
    public bool FLG_TEM_DAP { get; set; }

    /// <summary>
    /// The child collections start as empty lists, so the computed members above can query them
    /// without null checks unless a caller assigns null.
    /// </summary>
    [JsonPropertyName("CORTE_ANIMAL_SERVICO")]
    public virtual ICollection<CorteAnimalServicoDto> CORTE_ANIMAL_SERVICO { get; set; } =
        new List<CorteAnimalServicoDto>();

    [JsonPropertyName("CORTE_LOTE")]
    public virtual ICollection<CorteLoteDto> CORTE_LOTE { get; set; } = new List<CorteLoteDto>();

    [JsonPropertyName("PROPRIEDADE_ATIVIDADE")]
    public virtual ICollection<PropriedadeAtividadeDto> PROPRIEDADE_ATIVIDADE { get; set; } = new List<PropriedadeAtividadeDto>();

    /// <summary>
    /// Implementação das propriedades relacionadas aos usuários da Propriedade
    /// </summary>
    [JsonPropertyName("PROPRIEDADE_USUARIO")]
    public virtual ICollection<PropriedadeUsuarioDto> PROPRIEDADE_USUARIO { get; set; } = new List<PropriedadeUsuarioDto>();

    /// <summary>
    /// Implementação das propriedades relacionadas a visitas (criando o vínculo propriedade visita)
    /// Uma propriedade (Propriedade) pode ter uma ou várias visitas (Visita)
    /// </summary>
    [JsonIgnore]
    [JsonPropertyName("VISITA")]
    public virtual ICollection<VisitaDto> VISITA { get; set; } = new List<VisitaDto>();

    /// <summary>
    /// Implementação das propriedades relacionadas a Talhao (criando o vínculo propriedade Talhao)
    /// Uma propriedade (Propriedade) pode ter um ou vários Talhao (Talhao)
    /// </summary>
    [JsonPropertyName("TALHAO")]
    public virtual ICollection<TalhaoDto> TALHAO { get; set; } = new List<TalhaoDto>();

    /// <summary>
    /// Hidden from JSON even though it drives COD_USUARIO_TECNICO, ATIVIDADE,
    /// COD_PROPRIEDADE_TECNICO and ST_CADASTRO_PROPRIEDADE. Clients see only those derived values.
    /// </summary>
    [JsonIgnore]
    public virtual ICollection<PropriedadeTecnicoDto> PROPRIEDADE_TECNICO { get; set; } =
        new List<PropriedadeTecnicoDto>();

    /// <summary>
    /// Secondary crops travel as bare identifiers, unlike the principal crop, which also has a
    /// nested CULTURA_PRINCIPAL object.
    /// </summary>
    [JsonPropertyName("COD_CULTURA_SECUNDARIA")]
    public ICollection<Guid> COD_CULTURA_SECUNDARIA { get; set; } = new List<Guid>();
}
