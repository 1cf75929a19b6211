/*
 * Visit read model holding an int code, reference month and year, life-cycle dates, nullable
 * flags, and pairs of a link Guid and a nested return DTO for activity, property, project,
 * technician, producer and both situations. Check-in and check-out carry times and decimal
 * coordinates, and hours and distance are decimals. The nullable flags stay three-state, so null
 * reads as unset rather than false.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita
{
    public class VisitaReturnDto : BaseReturnDto
    {
        /// <summary>
        /// This code is an int, while every link to another record in this type goes by Guid.
        /// </summary>
        [JsonPropertyName("COD_VISITA")]
        public int? CodVisita { get; set; }

        /// <summary>
        /// Month and year of reference are separate nullable ints kept beside the DatReferencia
        /// date; nothing here ties the three together.
        /// </summary>
        [JsonPropertyName("NUM_MES_REFERENCIA")]
        public int? NumMesReferencia { get; set; }

        [JsonPropertyName("NUM_ANO_REFERENCIA")]
        public int? NumAnoReferencia { get; set; }

        [JsonPropertyName("DAT_VISITA")]
        public DateTime? DatVisita { get; set; }

        [JsonPropertyName("FLG_ANALISE_CONSISTENCIA")]
        public bool? FlgAnaliseConsistencia { get; set; }

        [JsonPropertyName("FLG_ANALISE_VISITAS")]
        public bool? FlgAnaliseVisitas { get; set; }

        [JsonPropertyName("COD_ATIVIDADE")]
        public Guid? CodAtividade { get; set; }

        [JsonPropertyName("ATIVIDADE")]
        public AtividadeReturnDto? Atividade { get; set; }

        /// <summary>
        /// The only required link in this type: it is non-nullable, so an unset property writes as
        /// Guid.Empty instead of null.
        /// </summary>
        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid CodPropriedade { get; set; }

        /// <summary>
        /// Like Tecnico, Produtor and SituacaoVisita, this is declared without ? yet has no
        /// initializer, so it is null until assigned; Atividade, Projeto and SituacaoRelVisita are
        /// marked nullable.
        /// </summary>
        [JsonPropertyName("PROPRIEDADE")]
        public PropriedadeReturnDto Propriedade { get; set; }

        [JsonPropertyName("COD_PROJETO")]
        public Guid? CodProjeto { get; set; }

        [JsonPropertyName("PROJETO")]
        public ProjetoReturnDto? Projeto { get; set; }

        [JsonPropertyName("COD_TECNICO")]
        public Guid? CodTecnico { get; set; }

        /// <summary>
        /// Technician and producer share UsuarioReturnDto, and each is resolved through its own
        /// Guid.
        /// </summary>
        [JsonPropertyName("TECNICO")]
        public UsuarioReturnDto Tecnico { get; set; }

        [JsonPropertyName("COD_PRODUTOR")]
        public Guid? CodProdutor { get; set; }

        [JsonPropertyName("PRODUTOR")]
        public UsuarioReturnDto Produtor { get; set; }

        /// <summary>
        /// Both REZOLVE codes are free strings, kept as sent with no format imposed here.
        /// </summary>
        [JsonPropertyName("CO_VISITA_REZOLVE")]
        public string? CoVisitaRezolve { get; set; }

        [JsonPropertyName("CO_STATUS_APROVACAO_REZOLVE")]
        public string? CoStatusAprovacaoRezolve { get; set; }

        [JsonPropertyName("FLG_IMPORTADO")]
        public bool? FlgImportado { get; set; }

        [JsonPropertyName("DAT_TERMINO_VISITA")]
        public DateTime? DatTerminoVisita { get; set; }

        [JsonPropertyName("DAT_REFERENCIA")]
        public DateTime? DatReferencia { get; set; }

        [JsonPropertyName("FLG_RESGATE")]
        public bool? FlgResgate { get; set; }

        [JsonPropertyName("DAT_FINALIZACAO_VISITA")]
        public DateTime? DatFinalizacaoVisita { get; set; }

        [JsonPropertyName("COD_SITUACAO_REL_VISITA")]
        public Guid? CodSituacaoRelVisita { get; set; }

        [JsonPropertyName("SITUACAO_REL_VISITA")]
        public SituacaoRelVisitaReturnDto? SituacaoRelVisita { get; set; }

        [JsonPropertyName("COD_SITUACAO_VISITA")]
        public Guid? CodSituacaoVisita { get; set; }

        [JsonPropertyName("SITUACAO_VISITA")]
        public SituacaoVisitaReturnDto SituacaoVisita { get; set; }

        /// <summary>
        /// Decimal keeps fractional hours and kilometres exact, so a value such as 1.5 hours
        /// carries no binary rounding.
        /// </summary>
        [JsonPropertyName("NUM_HORAS_CONSULTORIA")]
        public decimal? NumHorasConsultoria { get; set; }

        [JsonPropertyName("NUM_KM")]
        public decimal? NumKm { get; set; }

        [JsonPropertyName("DSC_TECNICA")]
        public string? DscTecnica { get; set; }

        [JsonPropertyName("DSC_GERENCIAL")]
        public string? DscGerencial { get; set; }

        [JsonPropertyName("TURNO")]
        public string? Turno { get; set; }

        [JsonPropertyName("DSC_OBSERVACAO")]
        public string? DscObservacao { get; set; }

        [JsonPropertyName("DAT_CHECKIN")]
        public DateTime? DatCheckin { get; set; }

        [JsonPropertyName("DAT_CHECKOUT")]
        public DateTime? DatCheckout { get; set; }

        /// <summary>
        /// Coordinates are decimal, so a value such as -23.550520 round-trips digit for digit.
        /// </summary>
        [JsonPropertyName("NU_LAT_CHECKIN")]
        public decimal? NuLatCheckin { get; set; }

        [JsonPropertyName("NU_LNG_CHECKIN")]
        public decimal? NuLngCheckin { get; set; }

        [JsonPropertyName("NU_LAT_CHECKOUT")]
        public decimal? NuLatCheckout { get; set; }

        [JsonPropertyName("NU_LNG_CHECKOUT")]
        public decimal? NuLngCheckout { get; set; }

        [JsonPropertyName("NU_ORDEM_VISITA")]
        public int? NuOrdemVisita { get; set; }

        /// <summary>
        /// The origin flag is a nullable short, so it holds a small numeric code rather than true
        /// or false.
        /// </summary>
        [JsonPropertyName("FLG_ORIGEM")]
        public short? FlgOrigem { get; set; }

        [JsonPropertyName("FLG_COLETA_DADOS")]
        public bool? FlgColetaDados { get; set; }

        [JsonPropertyName("FLG_RETORNO")]
        public bool? FlgRetorno { get; set; }

        /// <summary>
        /// Like every FLG_ member except FLG_ORIGEM, this is a nullable bool, so null, true and
        /// false are three distinct states.
        /// </summary>
        [JsonPropertyName("FLG_PRIMEIRA_VISITA")]
        public bool? FlgPrimeiraVisita { get; set; }
    }
}
