/*
 * Two shapes of a milk-control record. ControleLeiteiroDto carries int keys under uppercase
 * property names with no JSON attributes. ControleLeiteiroReturnDto maps PascalCase properties to
 * uppercase JSON keys, uses Guid keys for the animal and the CMT, embeds the animal and adds a
 * computed total.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite
{
    public class ControleLeiteiroDto : BaseDto
    {
        public int? COD_CONTROLE_LEITEIRO { get; set; }
        public int COD_ANIMAL { get; set; }
        public DateTime DAT_ORDENHA { get; set; }
        public decimal? ORDENHA_1 { get; set; }
        public decimal? ORDENHA_2 { get; set; }
        public decimal? ORDENHA_3 { get; set; }
        public int? COD_CMT { get; set; }
    }

    public class ControleLeiteiroReturnDto : BaseDto
    {
        [JsonPropertyName("COD_CONTROLE_LEITEIRO")]
        public int? CodControleLeiteiro { get; set; }

        [JsonPropertyName("COD_ANIMAL")]
        public Guid CodAnimal { get; set; }

        [JsonPropertyName("ANIMAL")]
        public AnimalReturnDto Animal { get; set; }

        [JsonPropertyName("DAT_ORDENHA")]
        public DateTime DatOrdenha { get; set; }

        [JsonPropertyName("ORDENHA_1")]
        public decimal? Ordenha1 { get; set; }

        [JsonPropertyName("ORDENHA_2")]
        public decimal? Ordenha2 { get; set; }

        [JsonPropertyName("ORDENHA_3")]
        public decimal? Ordenha3 { get; set; }

        [JsonPropertyName("COD_CMT")]
        public Guid? CodCmt { get; set; }

        /// <summary>
        /// Sum of the three milkings with null counted as zero; for example, 12, null and 7.5 give
        /// 19.5. Despite the nullable type it is never null and is 0 when all three are missing.
        /// </summary>
        [JsonPropertyName("VLR_TOTAL")]
        public decimal? VLR_TOTAL 
        { 
            get
            {
                return this.Ordenha1.GetValueOrDefault() + this.Ordenha2.GetValueOrDefault() + this.Ordenha3.GetValueOrDefault();
            } 
        }

        /// <summary>
        /// Serialized as "isVirtual"; false unless a caller sets it.
        /// </summary>
        [JsonPropertyName("isVirtual")]
        public bool ISVirtual { get; set; } = false;
    }
}
