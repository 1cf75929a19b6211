/*
 * Carries the fields of an update request for a Visita as JSON, with each property bound to a
 * fixed upper-case key through System.Text.Json's JsonPropertyName. Most scalars are nullable, so
 * a key that is missing or null stays null and can be told apart from zero or false.
 * CodPropriedade and RowId are the two plain Guids. Many Cod* identifiers sit next to a nested DTO
 * for the same entity, so a payload may carry the key, the object or both, and nothing in this
 * class keeps the two consistent.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Requests;
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class UpdateVisitaDto : RequestBase
{
    /// <summary>
    /// Typed as a nullable int, while the indicator update DTOs carry COD_VISITA as a Guid, so the
    /// same JSON key takes a number here and a Guid string there.
    /// </summary>
    [JsonPropertyName("COD_VISITA")]
    public int? CodVisita { get; set; }

    [JsonPropertyName("NUM_MES_REFERENCIA")]
    public int? NumMesReferencia { get; set; }

    [JsonPropertyName("NUM_ANO_REFERENCIA")]
    public int? NumAnoReferencia { get; set; }

    [JsonPropertyName("TURNO")]
    public string Turno { get; set; }

    [JsonPropertyName("NU_ORDEM_VISITA")]
    public int? NuOrdemVisita { get; set; }

    [JsonPropertyName("DSC_OBSERVACAO")]
    public string DscObservacao { get; set; }

    [JsonPropertyName("DAT_VISITA")]
    public DateTime? DatVisita { get; set; }

    [JsonPropertyName("DAT_CHECKIN")]
    public DateTime? DatCheckin { get; set; }

    [JsonPropertyName("DAT_CHECKOUT")]
    public DateTime? DatCheckout { get; set; }

    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime? DatReferencia { get; set; }

    [JsonPropertyName("NU_LAT_CHECKIN")]
    public decimal? NuLatCheckin { get; set; }

    [JsonPropertyName("NU_LNG_CHECKIN")]
    public decimal? NuLngCheckin { get; set; }

    [JsonPropertyName("NU_LAT_CHECKOUT")]
    public decimal? NuLatCheckout { get; set; }

    [JsonPropertyName("NU_LNG_CHECKOUT")]
    public decimal? NuLngCheckout { get; set; }

    [JsonPropertyName("COD_ATIVIDADE")]
    public Guid? CodAtividade { get; set; }

    /// <summary>
    /// Nested DTOs such as this one are deserialized as whole objects and stay null when their key
    /// is absent; the neighbouring Cod* value is bound separately and is not filled from them.
    /// </summary>
    [JsonPropertyName("ATIVIDADE")]
    public AtividadeReturnDto Atividade { get; set; }

    /// <summary>
    /// Not nullable, so a payload without COD_PROPRIEDADE leaves the Guid default in place rather
    /// than null, and a missing value cannot be detected from this property alone.
    /// </summary>
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }

    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto Propriedade { get; set; }

    [JsonPropertyName("COD_PROJETO")]
    public Guid? CodProjeto { get; set; }

    [JsonPropertyName("PROJETO")]
    public ProjetoReturnDto Projeto { get; set; }

    [JsonPropertyName("COD_TECNICO")]
    public Guid? CodTecnico { get; set; }

    [JsonPropertyName("TECNICO")]
    public UsuarioReturnDto Tecnico { get; set; }

    [JsonPropertyName("COD_PRODUTOR")]
    public Guid? CodProdutor { get; set; }

    [JsonPropertyName("PRODUTOR")]
    public UsuarioReturnDto Produtor { get; set; }

    [JsonPropertyName("CO_VISITA_REZOLVE")]
    public string CoVisitaRezolve { get; set; }

    [JsonPropertyName("CO_STATUS_APROVACAO_REZOLVE")]
    public string CoStatusAprovacaoRezolve { get; set; }

    [JsonPropertyName("COD_SITUACAO_REL_VISITA")]
    public Guid? CodSituacaoRelVisita { get; set; }

    [JsonPropertyName("SITUACAO_REL_VISITA")]
    public SituacaoRelVisitaReturnDto SituacaoRelVisita { get; set; }

    [JsonPropertyName("COD_SITUACAO_VISITA")]
    public Guid? CodSituacaoVisita { get; set; }

    [JsonPropertyName("SITUACAO_VISITA")]
    public SituacaoVisitaReturnDto SituacaoVisita { get; set; }

    [JsonPropertyName("NUM_HORAS_CONSULTORIA")]
    public decimal? NumHorasConsultoria { get; set; }

    [JsonPropertyName("NUM_KM")]
    public decimal? NumKm { get; set; }

    [JsonPropertyName("DSC_TECNICA")]
    public string DscTecnica { get; set; }

    [JsonPropertyName("DSC_GERENCIAL")]
    public string DscGerencial { get; set; }

    [JsonPropertyName("FLG_ANALISE_CONSISTENCIA")]
    public bool? FlgAnaliseConsistencia { get; set; }

    [JsonPropertyName("FLG_ANALISE_VISITAS")]
    public bool? FlgAnaliseVisitas { get; set; }

    /// <summary>
    /// Int16 limits the accepted value to -32768..32767. System.Text.Json rejects a JSON number
    /// outside that range, or one with a fraction, and the whole deserialization fails.
    /// </summary>
    [JsonPropertyName("FLG_ORIGEM")]
    public Int16? FlgOrigem { get; set; }

    [JsonPropertyName("FLG_COLETA_DADOS")]
    public bool? FlgColetaDados { get; set; }

    [JsonPropertyName("FLG_RETORNO")]
    public bool? FlgRetorno { get; set; }

    [JsonPropertyName("FLG_PRIMEIRA_VISITA")]
    public bool? FlgPrimeiraVisita { get; set; }

    [JsonPropertyName("FLG_IMPORTADO")]
    public bool? FlgImportado { get; set; }

    [JsonPropertyName("FLG_RESGATE")]
    public bool? FlgResgate { get; set; }

    [JsonPropertyName("DAT_TERMINO_VISITA")]
    public DateTime? DatTerminoVisita { get; set; }

    [JsonPropertyName("DAT_FINALIZACAO_VISITA")]
    public DateTime? DatFinalizacaoVisita { get; set; }

    /// <summary>
    /// Uses the mixed-case key "RowId", unlike the upper-case keys around it. Like CodPropriedade,
    /// it is non-nullable and keeps the Guid default when the key is absent.
    /// </summary>
    [JsonPropertyName("RowId")]
    public Guid RowId { get; set; }

    [JsonPropertyName("DAT_ALTERACAO")]
    public DateTime? DatAlteracao { get; set; }

    [JsonPropertyName("COD_USUARIO_ALTERACAO")]
    public Guid? CodUsuarioAlteracao { get; set; }

    /// <summary>
    /// The property name keeps the upper-case JSON form instead of the Pascal case used by the
    /// other properties, so C# code must refer to it as COD_PROPRIEDADE_TECNICO.
    /// </summary>
    [JsonPropertyName("COD_PROPRIEDADE_TECNICO")]
    public Guid? COD_PROPRIEDADE_TECNICO { get; set; }
}
