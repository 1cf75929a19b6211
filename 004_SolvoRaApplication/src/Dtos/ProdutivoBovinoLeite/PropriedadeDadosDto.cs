/*
 * Carries one property's data for output, adding to the grid DTO's fields a set of read-only
 * values that are recomputed from its nested collections on every read. Visit counts and the
 * scheduled-visit flag come from VISITA and skip entries whose DatExclusao is set. Technician,
 * activity and registration-status values come from PROPRIEDADE_TECNICO. Both collections are
 * JSON-ignored, so only the derived values reach the output, and the collections must be loaded
 * before the object is serialized. NUM_ORI_UF and CD_ORI_MUNICIPIO copy a number from the likewise
 * ignored UNIDADE_FEDERACAO and MUNICIPIO objects on first read and then keep it.
 */
using SolvoRa.Application.Dtos.Atividade;
using SolvoRa.Application.Dtos.Cultura;
using SolvoRa.Application.Dtos.Endereco;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.ProdutivoBovinoCorte;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Dtos.Visita;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class PropriedadeDadosDto: PropriedadeReturnGridDto
{
    [JsonPropertyName("QTD_VISITAS")]
    public override int QTD_VISITAS {
        // Counts every visit whose DatExclusao has no value; three visits with one excluded give
        // 2, and an empty list gives 0.
        get { return VISITA.Count(w => !w.DatExclusao.HasValue); }
    }

    [JsonPropertyName("QTD_VISITAS_MES_ATUAL")]
    public override int QTD_VISITAS_MES_ATUAL
    {
        get
        {
            // Builds midnight of the first day of the current month from BrasiliaTime.Now, the
            // inclusive lower bound of the count below.
            var primeiroDiaDoMesAtual = new DateTime(BrasiliaTime.Now.Year, BrasiliaTime.Now.Month, 1);
            // The last day counts whole: the exclusive upper bound is midnight after it, e.g. for
            // March it is April 1 00:00.
            var ultimoDiaDoMesAtual = primeiroDiaDoMesAtual.AddMonths(1).AddDays(-1);
            // Counts non-excluded visits in the half-open range from the first of this month to
            // the first of the next; a visit at 00:00 on the first counts, and an excluded visit
            // inside the month does not.
            return VISITA.Count(w => w.DAT_VISITA >= primeiroDiaDoMesAtual && w.DAT_VISITA < ultimoDiaDoMesAtual.AddDays(1) && !w.DatExclusao.HasValue);
        }
    }

    [JsonPropertyName("ST_VISITA_AGENDADA")]
    public override string ST_VISITA_AGENDADA {
        get
        {
            // Reads QTD_VISITAS_MES_ATUAL on each access, so the answer follows the clock: "sim"
            // if at least one non-excluded visit falls in the current month, otherwise "não".
            if (QTD_VISITAS_MES_ATUAL <= 0)
            {
                return "não";
            }
            else
                return "sim";
        }
    }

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

    /// <summary>
    /// Returns the COD_USUARIO_TECNICO_GUID of the first technician link with no DAT_TERMINO and no
    /// DatExclusao, or null when the list is empty or every link has ended or been excluded.
    /// </summary>
    [JsonPropertyName("COD_USUARIO_TECNICO")]
    public Guid? COD_USUARIO_TECNICO
    {
        get
        {
            Guid? guid = null;
            if (this.PROPRIEDADE_TECNICO.Count > 0)
                guid = this.PROPRIEDADE_TECNICO.FirstOrDefault(w => w.DAT_TERMINO == null && w.DatExclusao == null)?.COD_USUARIO_TECNICO_GUID;
            return guid;
        }
    }

    /// <summary>
    /// Backing value for ATIVIDADE; null and Guid.Empty both count as unset and make the getter
    /// derive the value again.
    /// </summary>
    Guid? _atividade = null;

    [JsonPropertyName("ATIVIDADE")]
    public Guid ATIVIDADE
    {
        get
        {
            // When unset, the getter takes COD_ATIVIDADE_GUID from the first open, non-excluded
            // technician link and stores it, so later reads reuse it. With no such link the field
            // stays null, the getter returns Guid.Empty and retries on the next read. Assigning
            // Guid.Empty through the setter likewise falls back to the technician link.
            if (_atividade == null || _atividade == Guid.Empty)
            {
                var tecnico = this.PROPRIEDADE_TECNICO.FirstOrDefault(w => w.DAT_TERMINO == null && w.DatExclusao == null);
                _atividade = tecnico?.COD_ATIVIDADE_GUID;
            }
            return _atividade.GetValueOrDefault();
        }
        set
        {
            _atividade = value;
        }
    }

    [JsonPropertyName("COD_PROPRIEDADE_TECNICO")]
    public Guid? COD_PROPRIEDADE_TECNICO
    {
        // Unlike COD_USUARIO_TECNICO, takes the RowId of the first technician link in collection
        // order without looking at DAT_TERMINO or DatExclusao.
        get { return (Guid?)this.PROPRIEDADE_TECNICO.Select(s => s.RowId).FirstOrDefault(); }
    }

    /// <summary>
    /// Flattens the name from the JSON-ignored MUNICIPIO object; null when that object is not
    /// loaded.
    /// </summary>
    [JsonPropertyName("NOM_MUNICIPIO")]
    public string? NOM_MUNICIPIO { get { return this.MUNICIPIO?.NOM_MUNICIPIO; } }

    /// <summary>
    /// Same flattening for the state abbreviation from the JSON-ignored UNIDADE_FEDERACAO; null
    /// when it is not loaded.
    /// </summary>
    [JsonPropertyName("SIGLA_UF")]
    public string? SIGLA_UF { get { return this.UNIDADE_FEDERACAO?.SIGLA_UF; } }

    [JsonPropertyName("ST_CADASTRO_PROPRIEDADE")]
    public override string? ST_CADASTRO_PROPRIEDADE
    {
        get
        {
            // The checks run in order and the first match wins. One link with a DAT_SOLICITACAO
            // plus another with a project and no DAT_SOLICITACAO gives "Aprovado". If no link has
            // a DAT_SOLICITACAO and none has a project, the result is "Propriedade Sem Atividade
            // Vinculada" when PROPRIEDADE_ATIVIDADE is empty, and otherwise the no-project
            // message. No links at all fall through to "Aguardando Aprovação".
            if (this.PROPRIEDADE_TECNICO.Any(w => w.DAT_SOLICITACAO == null && w.COD_PROJETO_GUID != null))
            {
                return "Aprovado";
            }
            if (this.PROPRIEDADE_TECNICO.Any(a => a.DAT_SOLICITACAO != null))
            {
                return "Aguardando Finalização de Vínculo";
            }
            if ((this.PROPRIEDADE_TECNICO.Count > 0 && this.PROPRIEDADE_ATIVIDADE.Count == 0))
            {
                return "Propriedade Sem Atividade Vinculada";
            }
            if ((this.PROPRIEDADE_TECNICO.Any(a => a.COD_PROJETO_GUID == null)))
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
    public PisciSistemaProdDto? PISCI_SISTEMA_PROD { get; set; }

    [JsonPropertyName("PISCI_PRODUTO_COMERCIALIZACAO")]
    public PisciProdutoComercializacaoDto? PISCI_PRODUTO_COMERCIALIZACAO { get; set; }

    [JsonPropertyName("NU_CNPJ")]
    public string? NU_CNPJ { get; set; }

    [JsonPropertyName("NU_ID_RECEITA")]
    public string? NU_ID_RECEITA { get; set; }

    [JsonPropertyName("NU_ID_INCRA")]
    public string? NU_ID_INCRA { get; set; }

    [JsonPropertyName("NU_CEP")]
    public string? NU_CEP { get; set; }

    /// <summary>
    /// Cache behind NUM_ORI_UF. The getter fills it from UNIDADE_FEDERACAO.NUM_UF on first read and
    /// keeps returning it even if UNIDADE_FEDERACAO changes later. While it is null, each read
    /// retries. A value set directly takes precedence.
    /// </summary>
    private int? _num_ori_uf = null;
    [JsonPropertyName("NUM_ORI_UF")]
    public int? NUM_ORI_UF
    {
        get
        {
            if (_num_ori_uf != null)
                return _num_ori_uf;
            _num_ori_uf = UNIDADE_FEDERACAO?.NUM_UF;
            return _num_ori_uf;
        }
        set
        {
            _num_ori_uf = value;
        }
    }

    [JsonPropertyName("CD_REGIONAL")]
    public Guid? CD_REGIONAL { get; set; }

    [JsonPropertyName("CD_MUNICIPIO")]
    public Guid? CD_MUNICIPIO { get; set; }

    /// <summary>
    /// A Guid, separate from the integer NUM_ORI_UF, which reads UNIDADE_FEDERACAO.NUM_UF rather
    /// than this property.
    /// </summary>
    [JsonPropertyName("NUM_UF")]
    public Guid? NUM_UF { get; set; }

    [JsonPropertyName("NUM_DAP")]
    public string? NUM_DAP { get; set; }

    /// <summary>
    /// Not serialized; it only feeds SIGLA_UF and NUM_ORI_UF.
    /// </summary>
    [JsonIgnore]
    public virtual UnidadeFederacaoDto? UNIDADE_FEDERACAO { get; set; }

    /// <summary>
    /// Same caching as NUM_ORI_UF, filled from MUNICIPIO.COD_MUNICIPIO; it is independent of the
    /// Guid CD_MUNICIPIO.
    /// </summary>
    private int? _cd_ori_municipio = null;
    
    [JsonPropertyName("CD_ORI_MUNICIPIO")]
    public int? CD_ORI_MUNICIPIO
    {
        get
        {
            if (_cd_ori_municipio != null)
                return _cd_ori_municipio;
            _cd_ori_municipio = MUNICIPIO?.COD_MUNICIPIO;
            return _cd_ori_municipio;
        }
        set
        {
            _cd_ori_municipio = value;
        }
    }

    /// <summary>
    /// Not serialized; it only feeds NOM_MUNICIPIO and CD_ORI_MUNICIPIO.
    /// </summary>
    [JsonIgnore]
    public virtual MunicipioDto? MUNICIPIO { get; set; }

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
    public string DSC_CAR { get; set; }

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
    /// Each collection starts empty, so the computed getters can run on a freshly built object.
    /// </summary>
    [JsonPropertyName("CORTE_ANIMAL_SERVICO")]
    public virtual ICollection<CorteAnimalServicoDto> CORTE_ANIMAL_SERVICO { get; set; } = [];

    [JsonPropertyName("CORTE_LOTE")]
    public virtual ICollection<CorteLoteDto> CORTE_LOTE { get; set; } = [];

    [JsonPropertyName("PROPRIEDADE_ATIVIDADE")]
    public virtual ICollection<PropriedadeAtividadeDto> PROPRIEDADE_ATIVIDADE { get; set; } = [];

    [JsonPropertyName("PROPRIEDADE_USUARIO")]
    public virtual ICollection<PropriedadeUsuarioDto> PROPRIEDADE_USUARIO { get; set; } = [];

    /// <summary>
    /// JsonIgnore drops the list from System.Text.Json output and input, so its JsonPropertyName
    /// has no effect; visits appear only as QTD_VISITAS and QTD_VISITAS_MES_ATUAL.
    /// </summary>
    [JsonIgnore]
    [JsonPropertyName("VISITA")]
    public virtual ICollection<VisitaDto> VISITA { get; set; } = [];

    [JsonPropertyName("TALHAO")]
    public virtual ICollection<TalhaoDto> TALHAO { get; set; } = [];

    /// <summary>
    /// Also ignored by System.Text.Json, so an instance built by deserialization has an empty list.
    /// Its technician-derived values then take their empty-list results: ST_CADASTRO_PROPRIEDADE
    /// becomes "Aguardando Aprovação", and ATIVIDADE is Guid.Empty unless the JSON supplied it.
    /// </summary>
    [JsonIgnore]
    public virtual ICollection<PropriedadeTecnicoDto> PROPRIEDADE_TECNICO { get; set; } = [];


    [JsonPropertyName("COD_CULTURA_SECUNDARIA")]
    public ICollection<Guid> COD_CULTURA_SECUNDARIA { get; set; } = [];
}
