/*
 * Input shape for an irrigation entry on a talhao: irrigation type, period, fertigation flag, turn
 * counts and volumes, bound with Newtonsoft attributes.
 */
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;

namespace SolvoRa.Application.Dtos.Fruticultura
{
    public class FrutIrrigacaoDto : BaseDto
    {
        public int? COD_FRUT_IRRIGACAO { get; set; }
        public int COD_TALHAO { get; set; }
        /// <summary>
        /// Typed as object, so the deserializer keeps whatever JSON value arrives, and readers must
        /// check its runtime type.
        /// </summary>
        public object COD_TIPO_IRRIGACAO { get; set; }
        public DateTime? DAT_INICIO { get; set; }
        public DateTime? DAT_TERMINO { get; set; }
        [JsonConverter(typeof(BoolConverterUtilities))]
        public bool FLG_FERTIRRIGACAO { get; set; }
        public int? QTD_TURNOS { get; set; }
        public int? QTD_TURNO_REGA { get; set; }
        public decimal? NU_VOLUME { get; set; }
        public decimal? NU_VOLUME_TURNO { get; set; }
    }
}
