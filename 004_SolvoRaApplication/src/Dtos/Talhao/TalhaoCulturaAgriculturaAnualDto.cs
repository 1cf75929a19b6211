/*
 * Flat JSON shape of a plot crop, with every key fixed by JsonPropertyName to an upper-case column
 * name. DAT_ANO_PLANTIO keeps no date of its own: reading it builds January 1 of ANO_PLANTIO, and
 * writing it stores only the year back into ANO_PLANTIO, so the date always follows that year.
 * Both nullable flags are read and written through ConverterBoolUtilities.
 */
using SolvoRa.Domain.Utilities;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao
{
    public class TalhaoCulturaAgriculturaAnualDto
    {
        /// <summary>
        /// Overwritten on every read of DAT_ANO_PLANTIO, so a date set earlier is never returned as
        /// given; ANO_PLANTIO is the real source.
        /// </summary>
        private DateTime? _datAnoPlantio;

        [JsonPropertyName("COD_TALHAO_CULTURA")]
        public int? COD_TALHAO_CULTURA { get; set; }

        [JsonPropertyName("COD_TALHAO")]
        public Guid? COD_TALHAO { get; set; }

        [JsonPropertyName("COD_CULTURA")]
        public Guid? COD_CULTURA { get; set; }

        [JsonPropertyName("NM_CULTURA")]
        public string NM_CULTURA { get; set; }

        [JsonPropertyName("NU_ESPACAMENTO_LINHA")]
        public decimal? NU_ESPACAMENTO_LINHA { get; set; }

        [JsonPropertyName("NU_ESPACAMENTO_COLUNA")]
        public decimal? NU_ESPACAMENTO_COLUNA { get; set; }

        [JsonPropertyName("VLR_CUSTO_FORMACAO")]
        public decimal? VLR_CUSTO_FORMACAO { get; set; }

        [JsonPropertyName("VIDA_UTIL")]
        public decimal? VIDA_UTIL { get; set; }

        [JsonPropertyName("VARIEDADE_CLONE")]
        public string VARIEDADE_CLONE { get; set; }

        [JsonPropertyName("IRRIGACAO")]
        public string IRRIGACAO { get; set; }

        [JsonPropertyName("ANO_PLANTIO")]
        public int? ANO_PLANTIO { get; set; }

        [JsonPropertyName("NU_QTD_PLANTAS")]
        public int? NU_QTD_PLANTAS { get; set; }

        [JsonPropertyName("DAT_ANO_PLANTIO")]
        public DateTime? DAT_ANO_PLANTIO
        {
            get
            {
                // A null ANO_PLANTIO makes the lifted comparison false, so it gives null like any
                // year of 900 or less; 2019 gives 2019-01-01 and 850 gives null.
                if (ANO_PLANTIO > 900)
                    _datAnoPlantio = new DateTime((int)ANO_PLANTIO, 01, 01);
                else
                    _datAnoPlantio = null;

                return _datAnoPlantio;
            }
            set
            {
                _datAnoPlantio = value;
                // Month and day are dropped; a null value stores year 1 from the default DateTime,
                // which the getter then turns back into null because 1 is not above 900.
                ANO_PLANTIO = _datAnoPlantio.GetValueOrDefault().Year;
            }
        }

        [JsonPropertyName("VLR_CUSTO_SUBGRUPO")]
        public decimal? VLR_CUSTO_SUBGRUPO { get; set; }

        [JsonPropertyName("VLR_CUSTO_TOTAL")]
        public decimal? VLR_CUSTO_TOTAL { get; set; }

        /// <summary>
        /// Non-nullable, so when the key is missing on input it keeps DateTime.MinValue.
        /// </summary>
        [JsonPropertyName("DAT_ATIVACAO")]
        public DateTime DAT_ATIVACAO { get; set; }

        [JsonPropertyName("DAT_INATIVACAO")]
        public DateTime? DAT_INATIVACAO { get; set; }

        [JsonPropertyName("FLG_CULTURA_SECUNDARIA")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool? FLG_CULTURA_SECUNDARIA { get; set; }

        [JsonPropertyName("OBSERVACAO")]
        public string OBSERVACAO { get; set; }

        [JsonPropertyName("ORDEM_CULTURA")]
        public int? ORDEM_CULTURA { get; set; }

        [JsonPropertyName("NM_SAFRA_CULTURA")]
        public string NM_SAFRA_CULTURA { get; set; }

        [JsonPropertyName("COD_ANO_SAFRA")]
        public Guid? COD_ANO_SAFRA { get; set; }

        [JsonPropertyName("DAT_COLHEITA")]
        public DateTime? DAT_COLHEITA { get; set; }

        /// <summary>
        /// Defaults to false and is written under the lowercase key "disabled".
        /// </summary>
        [JsonPropertyName("disabled")]
        public bool Disabled { get; set; } = false;

        [JsonPropertyName("NU_MATERIA_VERDE_COLHIDA")]
        public decimal? NU_MATERIA_VERDE_COLHIDA { get; set; }

        [JsonPropertyName("NU_MATERIA_SECA")]
        public decimal? NU_MATERIA_SECA { get; set; }

        [JsonPropertyName("NU_AREA_PLANTADA")]
        public decimal? NU_AREA_PLANTADA { get; set; }

        [JsonPropertyName("FLG_PRODUCAO_VOLUMOSO")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool? FLG_PRODUCAO_VOLUMOSO { get; set; }
    }
}
