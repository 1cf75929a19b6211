/*
 * JSON shape of a talhao, carrying codes, areas, flags, audit dates and a collection of
 * TalhaoCulturaDto entries. Navigation objects such as PROPRIEDADE, TALHAO_PAI, SAFRA and
 * ESTAGIO_TALHAO are JsonIgnore, so only their Guid codes cross the wire. CULTURA_ATIVA is derived
 * from TalhaoCultura on each read and caches its pick in TTalhaoCultura, which is serialized
 * separately as _talhaoCultura. Its setter either appends a new culture to TalhaoCultura or
 * replaces the cache with a trimmed copy.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Utilities;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class TalhaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_TALHAO")]
    public int? CodTalhao { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }

    /// <summary>
    /// JsonIgnore takes precedence over JsonPropertyName, so PROPRIEDADE is neither written nor
    /// read and its wire name has no effect; the same holds for every ignored property below.
    /// </summary>
    [JsonIgnore]
    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto Propriedade { get; set; }

    [JsonPropertyName("COD_TALHAO_PAI")]
    public Guid? CodTalhaoPai { get; set; }

    [JsonPropertyName("COD_TALHOES_ORIGEM")]
    public Guid[] COD_TALHOES_ORIGEM { get; set; }

    [JsonIgnore]
    [JsonPropertyName("TALHAO_PAI")]
    public TalhaoReturnDto TalhaoPai { get; set; }

    [JsonPropertyName("COD_ATIVIDADE")]
    public Guid? CodAtividade { get; set; }

    [JsonPropertyName("ATIVIDADE")]
    public AtividadeReturnDto Atividade { get; set; }

    [JsonPropertyName("CULTURA_ATIVA2")]
    public List<Guid> CULTURA_ATIVA2 { get; set; }

    [JsonPropertyName("DAT_MOVIMENTACAO")]
    public DateTime? DAT_MOVIMENTACAO { get; set; }

    [JsonPropertyName("GARDATIX_MOVIMENTACOES")]
    public virtual ICollection<GardatixMovimentacaoTalhaoDto> GARDATIX_MOVIMENTACOES { get; set; }

    /// <summary>
    /// Cache behind CULTURA_ATIVA, written by both its getter and its setter; because it is public
    /// with its own wire name, it is also serialized as _talhaoCultura and can be filled from JSON.
    /// </summary>
    [JsonPropertyName("_talhaoCultura")]
    public TalhaoCulturaDto TTalhaoCultura { get; set; }

    [JsonPropertyName("dependenciasComLancamento")]
    public List<string> DependenciasComLancamento { get; set; }

    /// <summary>
    /// Defaults to false, and Visible below defaults to true, so a payload that omits them keeps
    /// those values.
    /// </summary>
    [JsonPropertyName("disabled")]
    public bool Disabled { get; set; } = false;

    [JsonPropertyName("COD_TIPO_IRRIGACAO")]
    public Guid? CodTipoIrrigacao { get; set; }

    /// <summary>
    /// Reading this recomputes the choice whenever TalhaoCultura is non-null, so a value stored
    /// through the setter lasts only until the next read.
    /// </summary>
    [JsonPropertyName("CULTURA_ATIVA")]
    public TalhaoCulturaDto CULTURA_ATIVA
    {
        get
        {
            // Keeps primary entries (FLG_CULTURA_SECUNDARIA null or false, DatExclusao null,
            // ORDEM_CULTURA null, FLG_PRODUCAO_VOLUMOSO not true), then takes the first in
            // collection order whose DAT_INATIVACAO is null or later than BrasiliaTime.Now.
            // Example: entry A is secondary and entry B is primary with DAT_INATIVACAO null, which
            // yields B. If nothing qualifies, the cache becomes null. If TalhaoCultura is null,
            // the old cache is returned unchanged.
            if (TalhaoCultura != null)
            {
                TTalhaoCultura = TalhaoCultura
                    .Where(w =>
                                (w.FLG_CULTURA_SECUNDARIA == null || w.FLG_CULTURA_SECUNDARIA == false)
                                && w.DatExclusao == null
                                && w.ORDEM_CULTURA == null
                                && !(w.FLG_PRODUCAO_VOLUMOSO ?? false))
                    .FirstOrDefault(w =>
                        w.DAT_INATIVACAO > BrasiliaTime.Now ||
                        w.DAT_INATIVACAO == null);
            }
            return TTalhaoCultura ?? null;
        }
        set
        {
            // A null value is ignored, which leaves both TalhaoCultura and the cache untouched.
            if (value != null)
            {
                // A RowId of Guid.Empty marks a culture not yet in the list, so it is appended to
                // TalhaoCultura, where later reads may select it.
                if (value.RowId == Guid.Empty)
                {
                    TalhaoCultura.Add(value);
                }
                else
                {
                    TTalhaoCultura = TalhaoCultura.FirstOrDefault(w => w.RowId == value.RowId);
                }

                // The cache becomes a new object that copies only the listed fields, with
                // FLG_CULTURA_SECUNDARIA forced to false. RowId, DAT_INATIVACAO, DatExclusao and
                // other unlisted members are not copied, and the object is not the one held in
                // TalhaoCultura.
                TTalhaoCultura = new TalhaoCulturaDto()
                {
                    COD_TALHAO_CULTURA = value.COD_TALHAO_CULTURA,
                    COD_TALHAO = value.COD_TALHAO,
                    COD_CULTURA = value.COD_CULTURA,
                    COD_CULTURA_GUID = value.COD_CULTURA_GUID,
                    NU_ESPACAMENTO_LINHA = value.NU_ESPACAMENTO_LINHA,
                    NU_ESPACAMENTO_COLUNA = value.NU_ESPACAMENTO_COLUNA,
                    VLR_CUSTO_FORMACAO = value.VLR_CUSTO_FORMACAO,
                    VIDA_UTIL = value.VIDA_UTIL,
                    VARIEDADE_CLONE = value.VARIEDADE_CLONE,
                    IRRIGACAO = value.IRRIGACAO,
                    ANO_PLANTIO = value.ANO_PLANTIO,
                    DAT_ATIVACAO = value.DAT_ATIVACAO,
                    FLG_CULTURA_SECUNDARIA = false
                };
            }
        }
    }

    [JsonIgnore]
    [JsonPropertyName("TIPO_IRRIGACAO")]
    public TipoIrrigacaoReturnDto TipoIrrigacao { get; set; }

    /// <summary>
    /// Starts as an empty list, but a payload with TALHAO_CULTURA set to null replaces it with
    /// null, and the getter then falls back to the cache.
    /// </summary>
    [JsonPropertyName("TALHAO_CULTURA")]
    public virtual ICollection<TalhaoCulturaDto> TalhaoCultura { get; set; } = new List<TalhaoCulturaDto>();

    [JsonPropertyName("COD_ESTAGIO_TALHAO")]
    public Guid? CodEstagioTalhao { get; set; }

    [JsonIgnore]
    [JsonPropertyName("ESTAGIO_TALHAO")]
    public EstagioTalhaoReturnDto EstagioTalhao { get; set; }

    /// <summary>
    /// COD_PROPRIEDADE_AREA is only a code, yet it is ignored like the navigation objects, so it
    /// never crosses the wire.
    /// </summary>
    [JsonIgnore]
    [JsonPropertyName("COD_PROPRIEDADE_AREA")]
    public Guid? CodPropriedadeArea { get; set; }

    [JsonIgnore]
    [JsonPropertyName("PROPRIEDADE_AREA")]
    public PropriedadeAreaReturnDto PropriedadeArea { get; set; }

    [JsonPropertyName("COD_SAFRA")]
    public Guid? CodSafra { get; set; }

    [JsonIgnore]
    [JsonPropertyName("SAFRA")]
    public Safra.SafraReturnDto Safra { get; set; }

    [JsonPropertyName("NM_TALHAO")]
    public string NmTalhao { get; set; }

    [JsonPropertyName("NU_AREA_TOTAL")]
    public decimal NuAreaTotal { get; set; }

    [JsonPropertyName("NU_AREA_ACUDE_REPRESA")]
    public decimal? NuAreaAcudeRepresa { get; set; }

    [JsonPropertyName("NU_AREA_BENFEITORIA")]
    public decimal? NuAreaBenfeitoria { get; set; }

    [JsonPropertyName("NU_AREA_ESTRADA")]
    public decimal? NuAreaEstrada { get; set; }

    [JsonPropertyName("NU_AREA_APP")]
    public decimal? NuAreaApp { get; set; }

    [JsonPropertyName("NU_AREA_RESERVA_LEGAL")]
    public decimal? NuAreaReservaLegal { get; set; }

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DatAtivacao { get; set; }

    [JsonPropertyName("DAT_INATIVACAO")]
    public DateTime? DatInativacao { get; set; }

    /// <summary>
    /// FlgAtivo and the three nullable flags below are read and written through
    /// ConverterBoolUtilities instead of the default bool handling.
    /// </summary>
    [JsonPropertyName("FLG_ATIVO")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    public bool FlgAtivo { get; set; }

    [JsonPropertyName("FLG_PERENIDADE_ANUAL")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    public bool? FlgPerenidadeAnual { get; set; }

    [JsonPropertyName("FLG_ARRENDADO")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    public bool? FlgArrendado { get; set; }

    [JsonPropertyName("FLG_CONSORCIADA")]
    [JsonConverter(typeof(ConverterBoolUtilities))]
    public bool? FlgConsorciada { get; set; }

    [JsonPropertyName("DSC_OBSERVACAO")]
    public string DscObservacao { get; set; }

    /// <summary>
    /// Get-only, so it is written on output and skipped on input; FlgAtivo true gives ATIVO and
    /// false gives INATIVO.
    /// </summary>
    [JsonPropertyName("FLG_ATIVO_TEXT")]
    public string FlgAtivoText => FlgAtivo ? "ATIVO" : "INATIVO";

    [JsonPropertyName("DAT_PLANTIO")]
    public DateTime? DatPlantio { get; set; }

    [JsonPropertyName("MOTIVOS_DESATIVACAO")]
    public ICollection<Guid> MOTIVOS_DESATIVACAO { get; set; }
    [JsonPropertyName("NM_ESTAGIO_TALHAO")]
    public string NM_ESTAGIO_TALHAO { get; set; }

    [JsonPropertyName("NM_TIPO_IRRIGACAO")]
    public string NM_TIPO_IRRIGACAO { get; set; }

    [JsonPropertyName("visible")]
    public bool Visible { get; set; } = true;

    /// <summary>
    /// The setter is internal, so by default System.Text.Json writes this value but does not fill
    /// it when deserializing.
    /// </summary>
    [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
    public Guid? CodUsuarioExclusao { get; internal set; }
    [JsonPropertyName("DAT_INCLUSAO")]
    public DateTime? DatInclusao { get; set; }
    [JsonPropertyName("DAT_ALTERACAO")]
    public DateTime? DatAlteracao { get; set; }
    [JsonPropertyName("DAT_EXCLUSAO")]
    public DateTime? DatExclusao { get; set; }
    [JsonPropertyName("DAT_SINCRONIZACAO")]
    public DateTime? DatSincronizacao { get; set; }
    [JsonPropertyName("COD_USUARIO_INCLUSAO")]
    public Guid? CodUsuarioInclusao { get; set; }
    [JsonPropertyName("COD_USUARIO_ALTERACAO")]
    public Guid? CodUsuarioAlteracao { get; set; }
}
