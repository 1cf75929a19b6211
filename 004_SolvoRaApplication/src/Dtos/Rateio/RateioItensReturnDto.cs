/*
 * Describes one row of a rateio listing: a plot's name and area, its crop and season, the
 * quantity, unit value and reference date, plus a COLUNAS map of extra values keyed by string.
 * Although named a return DTO, it derives from BaseDto. It mixes upper-case and PascalCase C#
 * names, and all map to upper-case JSON keys except isSaved.
 */
using System.Text.Json.Serialization;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Enumerators;

namespace SolvoRa.Application.Dtos.Rateio
{
    /// <summary>
    /// DTO para retorno de itens de rateio
    /// </summary>
    public class RateioItensReturnDto : BaseDto
    {   
        [JsonPropertyName("NM_TALHAO")]
        public string NM_TALHAO { get; set; }
        [JsonPropertyName("NU_AREA_TALHAO")]
        public decimal NU_AREA_TALHAO { get; set; }

        [JsonPropertyName("COD_VISITA")]
        public Guid? COD_VISITA { get; set; }

        [JsonPropertyName("COD_ITEM")]
        public Guid? COD_ITEM { get; set; }
        /// <summary>
        /// No initializer, so COLUNAS is null until the code building the row assigns it.
        /// </summary>
        [JsonPropertyName("COLUNAS")] public IDictionary<string, Col> COLUNAS { get; set; }

        [JsonPropertyName("COD_CULTURA")]
        public Guid? COD_CULTURA { get; set; }

        [JsonPropertyName("NM_SAFRA_CULTURA")]
        public string NM_SAFRA_CULTURA { get; set; }

        [JsonPropertyName("STATUS_CULTURA")]
        public GardatixStatusCulturaEnum? STATUS_CULTURA { get; set; }

        [JsonPropertyName("COD_TALHAO_PARENT")]
        public Guid? COD_TALHAO_PARENT { get; set; }

        /// <summary>
        /// Non-nullable decimal, so it serializes as 0 when never set.
        /// </summary>
        [JsonPropertyName("FATOR_PROPORCIONAL")]
        public decimal FATOR_PROPORCIONAL { get; set; }

        [JsonPropertyName("NU_AREA_PLANTADA")]
        public decimal? NU_AREA_PLANTADA { get; set; }

        [JsonPropertyName("NM_CULTURA")]
        public string NM_CULTURA { get; set; }

        [JsonPropertyName("ITEM_REFERENCIA")]
        public string? ItemReferencia { get; set; }

        [JsonPropertyName("COD_RATEIO_ITEM")]
        public int? CodRateioItem { get; set; }

        [JsonPropertyName("COD_RATEIO")]
        public Guid CodRateio { get; set; }

        [JsonPropertyName("COD_TALHAO")]
        public Guid? CodTalhao { get; set; }

        [JsonPropertyName("COD_SAFRA")]
        public Guid? CodSafra { get; set; }

        [JsonPropertyName("COD_FIP_AREA")]
        public  Guid? CodFipArea { get; set; }

        [JsonPropertyName("COD_TALHAO_CULTURA")]
        public Guid COD_TALHAO_CULTURA { get; set; }

        /// <summary>
        /// The explicit = 0 matches decimal's default, so quantity and unit value start at zero.
        /// </summary>
        [JsonPropertyName("NU_QUANTIDADE")]
        public decimal NuQuantidade { get; set; } = 0;

        [JsonPropertyName("VLR_UNITARIO")]
        public decimal VlrUnitario { get; set; } = 0;

        [JsonPropertyName("DSC_OBSERVACAO")]
        public string? DscObservacao { get; set; }

        /// <summary>
        /// Non-nullable DateTime, so an unset value is emitted as DateTime.MinValue.
        /// </summary>
        [JsonPropertyName("DAT_REFERENCIA")]
        public DateTime DatReferencia { get; set; }

        /// <summary>
        /// The only key in lower camel case, so clients must send and read it as isSaved.
        /// </summary>
        [JsonPropertyName("isSaved")]
        public bool isSaved { get; set; }

        /// <summary>
        /// This explicit parameterless constructor does nothing beyond the initializers above.
        /// </summary>
        public RateioItensReturnDto()
        {
            
        }
    }
}
