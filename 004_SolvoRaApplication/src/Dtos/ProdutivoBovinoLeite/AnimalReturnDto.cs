/*
 * Describes one animal for output, mapping PascalCase properties to uppercase JSON keys and
 * embedding related DTOs next to their codes. The flag properties go through
 * ConverterBoolUtilities. The read-only properties are recomputed on every read from the stored
 * data: last milking total, days since calving (DEL), semen supplier status, display text, age and
 * the latest weighing dates. DEL counts from DateTime.Now, while the age properties count from
 * BrasiliaTime.Now, so these values change with the time they are read.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Utilities;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite
{
    public class AnimalReturnDto : BaseDto
    {
        /// <summary>
        /// The flag properties are read and written through ConverterBoolUtilities instead of the
        /// default bool handling.
        /// </summary>
        [JsonConverter(typeof(ConverterBoolUtilities))]
        [JsonPropertyName("FLG_ANIMAL_ABATE")]
        public bool FlgAnimalAbate { get; set; }

        [JsonConverter(typeof(ConverterBoolUtilities))]
        [JsonPropertyName("FLG_ANIMAL_MORTO")]
        public bool FlgAnimalMorto { get; set; }

        [JsonConverter(typeof(ConverterBoolUtilities))]
        [JsonPropertyName("FLG_ANIMAL_VALOR_GENETICO")]
        public bool FlgAnimalValorGenetico { get; set; }
        
        [JsonConverter(typeof(ConverterBoolUtilities))]
        [JsonPropertyName("FLG_ANIMAL_VENDIDO")]
        public bool FlgAnimalVendido { get; set; }

        [JsonConverter(typeof(ConverterBoolUtilities))]
        [JsonPropertyName("FLG_NATIMORTO")]
        public bool FlgNatimorto { get; set; }

        [JsonPropertyName("DAT_AQUISICAO")]
        public DateTime? DatAquisicao { get; set; }

        [JsonPropertyName("DAT_MORTE")]
        public DateTime? DatMorte { get; set; }

        [JsonPropertyName("DAT_NASCIMENTO")]
        public DateTime? DatNascimento { get; set; }

        [JsonPropertyName("DAT_VENDA")]
        public DateTime? DatVenda { get; set; }

        [JsonPropertyName("VLR_ANIMAL")]
        public decimal? VlrAnimal { get; set; }

        [JsonPropertyName("VLR_PESO_NASCIMENTO")]
        public decimal? VlrPesoNascimento { get; set; }

        [JsonPropertyName("COD_ESPECIE")]
        public Guid CodEspecie { get; set; }

        [JsonPropertyName("ESPECIE")]
        public EspecieReturnDto Especie { get; set; }

        [JsonPropertyName("COD_TIPO_USO")]
        public Guid CodTipoUso { get; set; }

        [JsonPropertyName("TIPO_USO")]
        public TipoUsoReturnDto TipoUso { get; set; }

        [JsonPropertyName("COD_CATEGORIA_ANIMAL")]
        public Guid? CodCategoriaAnimal { get; set; }

        /// <summary>
        /// The JSON key is the mixed-case "Categoria_Animal", unlike the uppercase keys around it,
        /// and it is emitted exactly as written; the same applies to "Raca" below.
        /// </summary>
        [JsonPropertyName("Categoria_Animal")]
        public CategoriaAnimalReturnDto CategoriaAnimal { get; set; }

        [JsonPropertyName("COD_LOTE_PRODUCAO")]
        public Guid? CodLoteProducao { get; set; }

        [JsonPropertyName("LOTE_PRODUCAO")]
        public LoteProducaoDadosDto LoteProducao { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid? CodPropriedade { get; set; }

        [JsonPropertyName("PROPRIEDADE")]
        public PropriedadeDadosDto Propriedade { get; set; }

        [JsonPropertyName("COD_RACA")]
        public Guid? CodRaca { get; set; }

        [JsonPropertyName("Raca")]
        public RacaReturnDto Raca { get; set; }

        [JsonPropertyName("COD_SITUACAO_COBERTURA")]
        public Guid? CodSituacaoCobertura { get; set; }

        [JsonPropertyName("SITUACAO_COBERTURA")]
        public SituacaoCoberturaReturnDto SituacaoCobertura { get; set; }

        [JsonPropertyName("COD_ANIMAL")]
        public int? CodAnimal { get; set; }

        [JsonPropertyName("NU_VIDA_UTIL")]
        public int? NuVidaUtil { get; set; }

        [JsonPropertyName("DSC_IDENTIFICACAO")]
        public string? DscIdentificacao { get; set; }

        [JsonPropertyName("FLG_SEXO")]
        public string? FlgSexo { get; set; }

        [JsonPropertyName("NM_ANIMAL")]
        public string? NmAnimal { get; set; }

        /// <summary>
        /// Starts as an empty list. Only entries without DatExclusao count towards
        /// VlrUltControleLeiteiro.
        /// </summary>
        [JsonPropertyName("CONTROLE_LEITEIRO")]
        public ICollection<ControleLeiteiroDadosDto> CONTROLE_LEITEIRO = new List<ControleLeiteiroDadosDto>();

        // Retorna o valor da última ordenha
        [JsonPropertyName("VLR_ULT_CON_LEITEIRO")]
        public decimal? VlrUltControleLeiteiro
        {
            get
            {
                // Only females ("F") get a value; males and an unset sex return null.
                if (this.FlgSexo != "F")
                    return null;

                if (this.CONTROLE_LEITEIRO == null || this.CONTROLE_LEITEIRO.Count == 0)
                    return null;

                // Picks the newest non-deleted record by DatOrdenha and sums its three milkings,
                // counting null as zero. For example, 10.5, null and 8 give 18.5.
                ControleLeiteiroDadosDto? ultControleLeiteiro = this.CONTROLE_LEITEIRO
                                                                .Where(w => w.DatExclusao == null)
                                                                .OrderByDescending(o => o.DatOrdenha)
                                                                .FirstOrDefault();

                if (ultControleLeiteiro == null)
                    return null;

                return ultControleLeiteiro.Ordenha1.GetValueOrDefault() + ultControleLeiteiro.Ordenha2.GetValueOrDefault() + ultControleLeiteiro.Ordenha3.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Days since DatUltimoParto, for females only. The int cast truncates, so a calving at
        /// noon ten days before today's midnight gives 9.5 and returns 9.
        /// </summary>
        [JsonPropertyName("DEL")]
        public int? DEL
        {
            get
            {
                if (this.FlgSexo != "F")
                    return null;

                if (!this.DatUltimoParto.HasValue)
                    return null;

                var days = (int?)(DateTime.Now.Date - this.DatUltimoParto)?.TotalDays;

                return days;
            }
        }

        /// <summary>
        /// Stored as given here; unlike the same key in CoberturaReturnDto, it is not computed.
        /// </summary>
        [JsonPropertyName("DAT_PREVISAO_SECAGEM")]
        public DateTime? DatPrevisaoSecagem { get; set; }

        [JsonPropertyName("COD_PARTO")]
        public Guid? CodParto { get; set; }

        [JsonPropertyName("PARTO")]
        public PartoReturnDto Parto { get; set; }

        [JsonPropertyName("DAT_ULTIMO_PARTO")]
        public DateTime? DatUltimoParto { get; set; }

        [JsonPropertyName("DAT_PREVISAO_PARTO")]
        public DateTime? DatPrevisaoParto { get; set; }

        /// <summary>
        /// Read-only: true only when FlgSexo is "M" and SEMEN holds at least one entry. TEXT
        /// depends on it.
        /// </summary>
        [JsonPropertyName("IS_FORNECEDOR_SEMEN")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool IS_FORNECEDOR_SEMEN
        {
            get
            {
                if (this.FlgSexo == "M" && this.SEMEN.Count > 0)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Starts empty; IS_FORNECEDOR_SEMEN reads its Count.
        /// </summary>
        [JsonPropertyName("SEMEN")]
        public ICollection<SemenDto> SEMEN { get; set; } = new List<SemenDto>();

        /// <summary>
        /// When NmAnimal is null or empty, falls back to DscIdentificacao with the "
        /// (Número/Brinco)" suffix. A name made only of spaces is returned unchanged.
        /// </summary>
        [JsonPropertyName("NM_ANIMAL_OR_BRINCO")]
        public string? NM_ANIMAL_OR_BRINCO
        {
            get
            {
                if (this.NmAnimal == "" || this.NmAnimal == null)
                    return DscIdentificacao + " (Número/Brinco)";
                return this.NmAnimal;
            }
        }

        /// <summary>
        /// Appends " (sêmen)" to NmAnimal for semen suppliers. It has no fallback, so a null name
        /// yields null, or just the suffix for a supplier.
        /// </summary>
        [JsonPropertyName("TEXT")]
        public string TEXT
        {
            get
            {
                if (this.IS_FORNECEDOR_SEMEN)
                    return this.NmAnimal + " (sêmen)";
                return this.NmAnimal;
            }
        }

        [JsonPropertyName("disabled")]
        public bool Disabled { get; set; }

        /// <summary>
        /// Time since the birth date with its time of day dropped, measured against
        /// BrasiliaTime.Now including the current time, so the span usually has fractional days.
        /// Null without DatNascimento. IDADE_ANOS, IDADE_MESES and IDADE_DIAS all build on it.
        /// </summary>
        private TimeSpan? IDADE_TIMESPAN
        {
            get
            {
                var hoje = BrasiliaTime.Now;

                if (this.DatNascimento == null)
                    return null;

                var dataNascimento = new DateTime(this.DatNascimento.Value.Year, this.DatNascimento.Value.Month, this.DatNascimento.Value.Day);

                return hoje - dataNascimento;
            }
        }

        /// <summary>
        /// Whole years as floor(days / 365). For example, 800.4 days gives 2; 0 without a birth
        /// date.
        /// </summary>
        [JsonPropertyName("IDADE_ANOS")]
        public double IDADE_ANOS
        {
            get
            {
                if (this.IDADE_TIMESPAN == null)
                    return 0;

                return Math.Floor( Convert.ToDouble(IDADE_TIMESPAN?.TotalDays) / 365 );
            }
        }

        /// <summary>
        /// Months as ceiling(days / 30), so any started 30-day block counts. For example, 800.4
        /// days gives 27; 0 without a birth date.
        /// </summary>
        [JsonPropertyName("IDADE_MESES")]
        public double IDADE_MESES
        {
            get
            {
                if (this.IDADE_TIMESPAN == null)
                    return 0;

                return Math.Ceiling(Convert.ToDouble(IDADE_TIMESPAN?.TotalDays) / 30);

            }
        }
        // Calcula a idade do animal baseado no número de dias
        [JsonPropertyName("IDADE_ANOS_MESES")]
        public string IDADE_ANOS_MESES
        {
            // The three checks run in order, and a later match overwrites an earlier one. For
            // 800.4 days: 2 years and 27 - 24 = 3 months, giving "2 ano(s)/3 mese(s)". For 45.3
            // days: 0 years and 2 months, giving "2 mese(s)". With no birth date both values are
            // 0, and the last branch gives "0 ano(s)".
            get
            {
                var retorno = string.Empty;

                if (IDADE_ANOS > 0) 
                {
                    retorno = $"{IDADE_ANOS} ano(s)/{IDADE_MESES - IDADE_ANOS * 12} mese(s)";
                }

                if (IDADE_ANOS == 0)
                {
                    retorno = $"{IDADE_MESES - IDADE_ANOS * 12} mese(s)";
                }

                if (IDADE_MESES == 0)
                {
                    retorno = $"{IDADE_ANOS} ano(s)";

                }

                return retorno;
            }
        }

        /// <summary>
        /// Newest DatPesagem among the non-deleted weighings; null when there are none.
        /// </summary>
        [JsonPropertyName("DAT_ULTIMA_PESAGEM")]
        public DateTime? DAT_ULTIMA_PESAGEM
        {
            get
            {
                if (this.ULTIMAS_PESAGENS.Count() == 0)
                    return null;

                return this.ULTIMAS_PESAGENS.OrderByDescending(d => d.DatPesagem).FirstOrDefault()?.DatPesagem;
            }
        }

        /// <summary>
        /// Third-newest weighing date. ULTIMAS_PESAGENS holds at most three entries, newest first,
        /// so all three must exist and the last one is taken; with two or fewer the result is null.
        /// </summary>
        [JsonPropertyName("DAT_ANT_PENULTIMA_PESAGEM")]
        public DateTime? DAT_ANT_PENULTIMA_PESAGEM
        {
            get
            {
                if (this.ULTIMAS_PESAGENS.Count() <= 2)
                    return null;

                return this.ULTIMAS_PESAGENS.LastOrDefault()?.DatPesagem;
            }
        }

        /// <summary>
        /// Rebuilt on every read: up to three non-deleted weighings, newest first, copied into a
        /// new list. Returns an empty list when PESAGEM is null. Being private, it only feeds the
        /// two weighing-date properties above.
        /// </summary>
        [JsonPropertyName("ULTIMAS_PESAGENS")]
        private IEnumerable<PesagemDto> ULTIMAS_PESAGENS
        {
            get
            {
                return this?.PESAGEM?
                                    .Where(w => w.DatExclusao == null)
                                    .OrderByDescending(o => o.DatPesagem)
                                    .Take(3).ToList() ?? new List<PesagemDto>();
            }
        }

        /// <summary>
        /// Unlike the other collections it has no initializer, so it stays null unless set;
        /// ULTIMAS_PESAGENS covers that case.
        /// </summary>
        [JsonPropertyName("PESAGEM")]
        public ICollection<PesagemDto> PESAGEM { get; set; }

        [JsonPropertyName("PROPRIEDADE_NOME")]
        public string? PROPRIEDADE_NOME { get; set; }

        /// <summary>
        /// Fractional days from IDADE_TIMESPAN, not rounded (for example 800.4); 0 without a birth
        /// date.
        /// </summary>
        [JsonPropertyName("IDADE_DIAS")]
        public double IDADE_DIAS
        {
            get
            {
                return IDADE_TIMESPAN?.TotalDays ?? 0;
            }
        }
    }
}
