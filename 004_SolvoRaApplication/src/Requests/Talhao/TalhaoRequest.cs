/*
 * Defines three RequestBase request models whose properties JsonPropertyName binds to mostly
 * upper-case JSON keys. TalhaoCulturaRequest and TalhaoRequest share most keys, so the same
 * payload binds to either. TalhaoRequest also holds related DTOs that are kept out of JSON, some
 * lower-case UI keys and a TALHAO_CULTURA list. UpdateMovimentacaoTalhaoRequest is a small model
 * keyed by COD_MOVIMENTACAO_TALHAO. Nothing here validates input. The only logic is the derived
 * FlgAtivoText, and the bool flags are routed through ConverterBoolUtilities.
 */
using SolvoRa.Domain.Utilities;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Talhao;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.Talhao
{
    /// <summary>
    /// Flat model carrying scalar columns and nested DTOs such as ATIVIDADE, CULTURA_ATIVA and
    /// GARDATIX_MOVIMENTACOES. Unlike TalhaoRequest, none of its properties is JsonIgnore'd, so
    /// every nested object is both read and written.
    /// </summary>
    public class TalhaoCulturaRequest : RequestBase
    {
        [JsonPropertyName("GARDATIX_MOVIMENTACOES")]
        public ICollection<GardatixMovimentacaoTalhaoDto> GARDATIX_MOVIMENTACOES { get; set; }

        [JsonPropertyName("ATIVIDADE")]
        public AtividadeReturnDto Atividade { get; set; }

        [JsonPropertyName("COD_ATIVIDADE")]
        public Guid? CodAtividade { get; set; }

        [JsonPropertyName("COD_ESTAGIO_TALHAO")]
        public Guid? CodEstagioTalhao { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid CodPropriedade { get; set; }

        [JsonPropertyName("COD_SAFRA")]
        public Guid? CodSafra { get; set; }

        /// <summary>
        /// COD_TALHAO is an int? while the other codes here are Guids, so a GUID-shaped value for
        /// this key does not bind to it.
        /// </summary>
        [JsonPropertyName("COD_TALHAO")]
        public int? CodTalhao { get; set; }

        [JsonPropertyName("COD_TALHAO_PAI")]
        public Guid? CodTalhaoPai { get; set; }

        [JsonPropertyName("COD_TALHOES_ORIGEM")]
        public Guid[]? COD_TALHOES_ORIGEM { get; set; }

        [JsonPropertyName("COD_TIPO_IRRIGACAO")]
        public Guid? CodTipoIrrigacao { get; set; }

        [JsonPropertyName("COD_USUARIO_INCLUSAO")]
        public Guid? CodUsuarioInclusao { get; set; }

        [JsonPropertyName("COD_USUARIO_ALTERACAO")]
        public Guid? CodUsuarioAlteracao { get; set; }

        /// <summary>
        /// The setter is internal, and System.Text.Json by default binds only public setters. An
        /// incoming COD_USUARIO_EXCLUSAO is therefore dropped, though the value is still written on
        /// output and can be set by code in the same assembly.
        /// </summary>
        [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
        public Guid? CodUsuarioExclusao { get; internal set; }

        [JsonPropertyName("CULTURA_ATIVA")]
        public TalhaoCulturaReturnDto CULTURA_ATIVA { get; set; }

        [JsonPropertyName("CULTURA_ATIVA2")]
        public List<Guid>? CULTURA_ATIVA2 { get; set; }

        [JsonPropertyName("DAT_ALTERACAO")]
        public DateTime? DatAlteracao { get; set; }

        [JsonPropertyName("DAT_ATIVACAO")]
        public DateTime? DatAtivacao { get; set; }

        [JsonPropertyName("DAT_EXCLUSAO")]
        public DateTime? DatExclusao { get; set; }

        [JsonPropertyName("DAT_INATIVACAO")]
        public DateTime? DatInativacao { get; set; }

        [JsonPropertyName("DAT_INCLUSAO")]
        public DateTime? DatInclusao { get; set; }

        [JsonPropertyName("DAT_MOVIMENTACAO")]
        public DateTime? DAT_MOVIMENTACAO { get; set; }

        [JsonPropertyName("DAT_PLANTIO")]
        public DateTime? DatPlantio { get; set; }

        [JsonPropertyName("DAT_SINCRONIZACAO")]
        public DateTime? DatSincronizacao { get; set; }

        [JsonPropertyName("DSC_OBSERVACAO")]
        public string? DscObservacao { get; set; }

        /// <summary>
        /// These flags use ConverterBoolUtilities instead of the built-in bool handling, so their
        /// JSON form is whatever that converter reads and writes.
        /// </summary>
        [JsonConverter(typeof(ConverterBoolUtilities))]
        [JsonPropertyName("FLG_ARRENDADO")]
        public bool? FlgArrendado { get; set; }

        [JsonConverter(typeof(ConverterBoolUtilities))]
        [JsonPropertyName("FLG_ATIVO")]
        public bool FlgAtivo { get; set; }

        /// <summary>
        /// Get-only, so it is written when serializing, but any incoming FLG_ATIVO_TEXT is skipped.
        /// It is computed on each read from FlgAtivo: true gives "ATIVO", and false, including an
        /// absent FLG_ATIVO, gives "INATIVO".
        /// </summary>
        [JsonPropertyName("FLG_ATIVO_TEXT")]
        public string FlgAtivoText
        {
            get
            {
                return FlgAtivo ? "ATIVO" : "INATIVO";
            }
        }

        [JsonConverter(typeof(ConverterBoolUtilities))]
        [JsonPropertyName("FLG_CONSORCIADA")]
        public bool? FlgConsorciada { get; set; }

        /// <summary>
        /// Despite the FLG_ prefix this is an int?, so it bypasses ConverterBoolUtilities and
        /// expects a JSON number.
        /// </summary>
        [JsonPropertyName("FLG_PERENIDADE_ANUAL")]
        public int? FlgPerenidadeAnual { get; set; }

        [JsonPropertyName("MOTIVOS_DESATIVACAO")]
        public ICollection<Guid> MOTIVOS_DESATIVACAO { get; set; }

        [JsonPropertyName("NM_ESTAGIO_TALHAO")]
        public string NM_ESTAGIO_TALHAO { get; set; }

        [JsonPropertyName("NM_TALHAO")]
        public string NmTalhao { get; set; }

        [JsonPropertyName("NM_TIPO_IRRIGACAO")]
        public string NM_TIPO_IRRIGACAO { get; set; }

        [JsonPropertyName("NU_AREA_ACUDE_REPRESA")]
        public decimal? NuAreaAcudeRepresa { get; set; }

        [JsonPropertyName("NU_AREA_APP")]
        public decimal? NuAreaApp { get; set; }

        [JsonPropertyName("NU_AREA_BENFEITORIA")]
        public decimal? NuAreaBenfeitoria { get; set; }

        [JsonPropertyName("NU_AREA_ESTRADA")]
        public decimal? NuAreaEstrada { get; set; }

        [JsonPropertyName("NU_AREA_RESERVA_LEGAL")]
        public decimal? NuAreaReservaLegal { get; set; }

        /// <summary>
        /// Non-nullable, unlike the other NU_AREA_ values, so a missing NU_AREA_TOTAL reads as 0
        /// rather than null.
        /// </summary>
        [JsonPropertyName("NU_AREA_TOTAL")]
        public decimal NuAreaTotal { get; set; }

        /// <summary>
        /// Both this class and TalhaoRequest bind the lower-case key _talhaoCultura to a property
        /// named TTalhaoCultura.
        /// </summary>
        [JsonPropertyName("_talhaoCultura")]
        public ICollection<TalhaoCulturaDto> TTalhaoCultura { get; set; }

    }

    /// <summary>
    /// Carries the same scalar keys as TalhaoCulturaRequest plus UI state (disabled, visible,
    /// dependenciasComLancamento), a CULTURA code and a TALHAO_CULTURA list. Related DTOs such as
    /// PROPRIEDADE, TALHAO_PAI and SAFRA sit on the object but are excluded from JSON.
    /// </summary>
    public class TalhaoRequest : RequestBase
    {
        /// <summary>
        /// _talhaoCultura and TALHAO_CULTURA are separate keys bound to separate collections of the
        /// same DTO type. Only TalhaoCultura has a default.
        /// </summary>
        [JsonPropertyName("_talhaoCultura")]
        public ICollection<TalhaoCulturaDto> TTalhaoCultura { get; set; }

        [JsonPropertyName("GARDATIX_MOVIMENTACOES")]
        public ICollection<GardatixMovimentacaoTalhaoDto> GARDATIX_MOVIMENTACOES { get; set; }

        [JsonPropertyName("COD_TALHAO")]
        public int? CodTalhao { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid CodPropriedade { get; set; }

        /// <summary>
        /// JsonIgnore without a condition overrides JsonPropertyName, so PROPRIEDADE is neither
        /// read from nor written to JSON, and the name has no effect on serialization. The same
        /// holds for every JsonIgnore'd property below, which must be filled in code.
        /// </summary>
        [JsonIgnoreAttribute]
        [JsonPropertyName("PROPRIEDADE")]
        public PropriedadeReturnDto? Propriedade { get; set; }

        [JsonPropertyName("COD_TALHAO_PAI")]
        public Guid? CodTalhaoPai { get; set; }

        [JsonPropertyName("COD_TALHOES_ORIGEM")]
        public Guid[]? COD_TALHOES_ORIGEM { get; set; }

        [JsonIgnoreAttribute]
        [JsonPropertyName("TALHAO_PAI")]
        public TalhaoReturnDto? TalhaoPai { get; set; }

        [JsonPropertyName("COD_ATIVIDADE")]
        public Guid? CodAtividade { get; set; }

        [JsonPropertyName("ATIVIDADE")]
        public AtividadeReturnDto? Atividade { get; set; }

        [JsonPropertyName("CULTURA_ATIVA2")]
        public List<Guid>? CULTURA_ATIVA2 { get; set; }

        [JsonPropertyName("DAT_MOVIMENTACAO")]
        public DateTime? DAT_MOVIMENTACAO { get; set; }

        /// <summary>
        /// This key, like disabled and visible, is lower-case, unlike the other keys. With no
        /// initializer, the list stays null when the key is absent.
        /// </summary>
        [JsonPropertyName("dependenciasComLancamento")]
        public List<string> DependenciasComLancamento { get; set; }

        [JsonPropertyName("disabled")]
        public bool Disabled { get; set; }

        [JsonPropertyName("COD_TIPO_IRRIGACAO")]
        public Guid? CodTipoIrrigacao { get; set; }

        [JsonPropertyName("CULTURA_ATIVA")]
        public TalhaoCulturaReturnDto? CULTURA_ATIVA { get; set; }

        [JsonIgnore]
        [JsonPropertyName("TIPO_IRRIGACAO")]
        public TipoIrrigacaoReturnDto? TipoIrrigacao { get; set; }

        [JsonPropertyName("COD_ESTAGIO_TALHAO")]
        public Guid? CodEstagioTalhao { get; set; }

        [JsonIgnore]
        [JsonPropertyName("ESTAGIO_TALHAO")]
        public EstagioTalhaoReturnDto EstagioTalhao { get; set; }

        /// <summary>
        /// Also ignored, so unlike the other COD_ keys this code cannot arrive through JSON.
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
        public SafraReturnDto Safra { get; set; }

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
        /// With no initializer this is false when FLG_ATIVO is absent, which makes FlgAtivoText
        /// return "INATIVO".
        /// </summary>
        [JsonConverter(typeof(ConverterBoolUtilities))]
        [JsonPropertyName("FLG_ATIVO")]
        public bool FlgAtivo { get; set; }

        [JsonPropertyName("FLG_PERENIDADE_ANUAL")]
        public int? FlgPerenidadeAnual { get; set; }

        [JsonConverter(typeof(ConverterBoolUtilities))]
        [JsonPropertyName("FLG_ARRENDADO")]
        public bool? FlgArrendado { get; set; }

        [JsonConverter(typeof(ConverterBoolUtilities))]
        [JsonPropertyName("FLG_CONSORCIADA")]
        public bool? FlgConsorciada { get; set; }

        [JsonPropertyName("DSC_OBSERVACAO")]
        public string? DscObservacao { get; set; }

        /// <summary>
        /// Same derived text as in TalhaoCulturaRequest. It has no setter, so it is output-only.
        /// </summary>
        [JsonPropertyName("FLG_ATIVO_TEXT")]
        public string FlgAtivoText
        {
            get
            {
                return this.FlgAtivo ? "ATIVO" : "INATIVO";
            }
        }

        [JsonPropertyName("DAT_PLANTIO")]
        public DateTime? DatPlantio { get; set; }

        [JsonPropertyName("MOTIVOS_DESATIVACAO")]
        public ICollection<Guid> MOTIVOS_DESATIVACAO { get; set; }

        [JsonPropertyName("NM_ESTAGIO_TALHAO")]
        public string? NM_ESTAGIO_TALHAO { get; set; }

        [JsonPropertyName("NM_TIPO_IRRIGACAO")]
        public string? NM_TIPO_IRRIGACAO { get; set; }

        /// <summary>
        /// The internal setter keeps COD_USUARIO_EXCLUSAO out of default JSON binding, while the
        /// value is still serialized.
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

        /// <summary>
        /// The JSON key CULTURA maps to CodCultura, a Guid? code, not a nested object.
        /// </summary>
        [JsonPropertyName("CULTURA")]
        public Guid? CodCultura { get; set; }

        /// <summary>
        /// Starts as an empty list, so a payload without TALHAO_CULTURA leaves it empty rather than
        /// null. An explicit JSON null still replaces it.
        /// </summary>
        [JsonPropertyName("TALHAO_CULTURA")]
        public virtual ICollection<TalhaoCulturaDto> TalhaoCultura { get; set; } = new List<TalhaoCulturaDto>();

        /// <summary>
        /// Defaults to true, so an object built from JSON without visible reads as true, while
        /// Disabled defaults to false.
        /// </summary>
        [JsonPropertyName("visible")]
        public bool Visible { get; set; } = true;

    }

    /// <summary>
    /// Keyed by an int? COD_MOVIMENTACAO_TALHAO. Here COD_TALHAO is a Guid?, unlike the int?
    /// COD_TALHAO in the two classes above.
    /// </summary>
    public class UpdateMovimentacaoTalhaoRequest : RequestBase
    {
        [JsonPropertyName("COD_MOVIMENTACAO_TALHAO")]
        public int? CodMovimentacaoTalhao { get; set; }

        [JsonPropertyName("COD_TALHAO")]
        public Guid? CodTalhao { get; set; }

        [JsonPropertyName("COD_TIPO_MOVIMENTACAO")]
        public Guid CodTipoMovimentacao { get; set; }

        /// <summary>
        /// This and DatInclusao are non-nullable, so a missing key yields DateTime.MinValue rather
        /// than null.
        /// </summary>
        [JsonPropertyName("DAT_MOVIMENTACAO")]
        public DateTime DatMovimentacao { get; set; }

        [JsonPropertyName("DAT_INCLUSAO")]
        public DateTime DatInclusao { get; set; }

        /// <summary>
        /// NotMapped is a data-annotations schema attribute honored by Entity Framework and does
        /// not affect System.Text.Json. With no JsonPropertyName, these two flags use the
        /// serializer's naming policy, and both default to true.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool? AllowUpdating { get; set; } = true;

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool? AllowDeleting { get; set; } = true;

    }

}
