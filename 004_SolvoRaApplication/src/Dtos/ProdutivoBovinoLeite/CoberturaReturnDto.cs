/*
 * Returns a Cobertura record with its linked female, male, donor female, situation and Parto DTOs.
 * Three read-only properties compute forecasts only when CodSituacaoCobertura equals
 * SituacaoCobertura.PRENHE and return null otherwise. Each forecast starts from DatCobertura with
 * its time of day removed. DAT_PARTO and QTDE_CRIA are plain stored values and take no part in
 * these calculations.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Consts;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite
{
    public class CoberturaReturnDto : BaseDto
    {
        [JsonPropertyName("DAT_COBERTURA")]
        public DateTime DatCobertura { get; set; }

        [JsonPropertyName("DAT_DIAGNOSTICO_COBERTURA")]
        public DateTime? DatDiagnosticoCobertura { get; set; }

        [JsonPropertyName("COD_FEMEA")]
        public Guid CodFemea { get; set; }

        [JsonPropertyName("FEMEA")]
        public AnimalReturnDto? Femea { get; set; }

        [JsonPropertyName("COD_MACHO")]
        public Guid CodMacho { get; set; }

        [JsonPropertyName("MACHO")]
        public AnimalReturnDto? Macho { get; set; }

        [JsonPropertyName("COD_SITUACAO_COBERTURA")]
        public Guid CodSituacaoCobertura { get; set; }

        [JsonPropertyName("SITUACAO_COBERTURA")]
        public SituacaoCoberturaReturnDto? SituacaoCobertura { get; set; }

        [JsonPropertyName("COD_FEMEA_DOADORA")]
        public Guid? CodFemeaDoadora { get; set; }

        [JsonPropertyName("FEMEA_DOADORA")]
        public AnimalReturnDto FemeaDoadora { get; set; }

        [JsonPropertyName("PARTO")]
        public PartoReturnDto? Parto { get; set; }

        [JsonPropertyName("FLG_INSEMINACAO_ARTIFICIAL")]
        public int FlgInseminacaoArtificial { get; set; }

        [JsonPropertyName("COD_COBERTURA")]
        public int? CodCobertura { get; set; }

        [JsonPropertyName("MOTIVO_ABORTO")]
        public string? MotivoAborto { get; set; }

        [JsonPropertyName("DAT_PARTO")]
        public DateTime? DAT_PARTO { get; set; }

        /// <summary>
        /// Expected calving: the date of DatCobertura plus CommonConsts.DIAS_GESTACAO days. A
        /// coverage at 10:30 counts from midnight of that day.
        /// </summary>
        [JsonPropertyName("DAT_PREVISAO_PARTO")]
        public DateTime? DAT_PREVISAO_PARTO
        {
            get
            {
                if (this.CodSituacaoCobertura != SolvoRa.Domain.Entities.ProdutivoBovinoLeite.SituacaoCobertura.PRENHE)
                    return null;

                var dataPrevisao = new DateTime(this.DatCobertura.Year, this.DatCobertura.Month, this.DatCobertura.Day);
                
                return dataPrevisao.AddDays(CommonConsts.DIAS_GESTACAO);
            }
        }

        /// <summary>
        /// Like DAT_PREVISAO_PARTO, but adds CommonConsts.DIAS_SECAGEM instead, and returns null as
        /// soon as a Parto is attached.
        /// </summary>
        [JsonPropertyName("DAT_PREVISAO_SECAGEM")]
        public DateTime? DAT_PREVISAO_SECAGEM
        {
            get
            {
                if (this.CodSituacaoCobertura != SolvoRa.Domain.Entities.ProdutivoBovinoLeite.SituacaoCobertura.PRENHE || this.Parto != null)
                    return null;

                var dataPrevisao = new DateTime(this.DatCobertura.Year, this.DatCobertura.Month, this.DatCobertura.Day);

                return dataPrevisao.AddDays(CommonConsts.DIAS_SECAGEM);
            }
        }

        /// <summary>
        /// Whole days from the coverage date to today, or to the calving date when an attached
        /// Parto has DatParto and no DatExclusao. Both ends are midnights, so the span is a whole
        /// number of days. For example, 150 days after coverage with no calving gives 150.
        /// </summary>
        [JsonPropertyName("DIAS_DE_GESTACAO")]
        public double? DIAS_DE_GESTACAO
        {
            get
            {
                if (this.CodSituacaoCobertura != SolvoRa.Domain.Entities.ProdutivoBovinoLeite.SituacaoCobertura.PRENHE)
                    return null;

                DateTime dataFinal = DateTime.Today;

                if (this.Parto?.DatParto != null && this.Parto?.DatExclusao == null)
                    dataFinal = this.Parto.DatParto.Date;

                var dataInicio = new DateTime(this.DatCobertura.Year, this.DatCobertura.Month, this.DatCobertura.Day);

                return (double?)Convert.ToInt32((dataFinal - dataInicio).TotalDays);
            }
        }

        [JsonPropertyName("QTDE_CRIA")]
        public int QTDE_CRIA { get; set; }
    }
}
