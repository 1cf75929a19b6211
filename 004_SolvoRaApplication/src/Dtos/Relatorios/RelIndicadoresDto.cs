/*
 * Shapes the indicator report in two forms. RelIndicadoresDto holds one indicator with many values
 * in a string-keyed dictionary, plus a legend of TALHAO ids and labels. The three
 * REL_INDICADORES_VALORES types each hold a single VALOR per row, with optional COD_TALHAO and
 * NM_TALHAO. The row types differ only in whether they have VALOR_VIA and whether the TALHAO
 * fields carry NotMapped. Every property has an explicit JSON name, so renaming a C# property does
 * not change the serialized keys.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelIndicadoresDto
    {
        [JsonPropertyName("ID")]
        [Description("ID")]
        public int ID { get; set; }

        [Description("NUMERO")]
        [JsonPropertyName("NUMERO")]
        public int NUMERO { get; set; }

        /// <summary>
        /// NotMapped excludes the dictionary from Entity Framework mapping. It has no initializer,
        /// so it is null until assigned, and any entry's value may be null.
        /// </summary>
        [NotMapped]
        [JsonPropertyName("VALORES")]
        public IDictionary<string, decimal?> VALORES { get; set; }

        /// <summary>
        /// No initializer either, so the legend is null until assigned.
        /// </summary>
        [JsonPropertyName("TALHOES_LEGENDA")]
        [Description("TALHOES_LEGENDA")]
        public ICollection<TALHAO_LABEL> TALHOES_LEGENDA { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null, unlike the same fields in the row types
        /// below.
        /// </summary>
        [JsonPropertyName("INDICADOR")]
        [Description("INDICADOR")]
        public string INDICADOR { get; set; } = string.Empty;

        [JsonPropertyName("UNIDADE")]
        [Description("UNIDADE")]
        public string UNIDADE { get; set; } = string.Empty;
    }

    /// <summary>
    /// Uses lower-case JSON keys, unlike the upper-case keys on every other type in this file. A
    /// default instance has Guid.Empty as Id and an empty Label.
    /// </summary>
    public class TALHAO_LABEL
    {
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        [JsonPropertyName("label")]
        public string Label { get; set; } = string.Empty;
    }

    public class REL_INDICADORES_VALORES_DTO
    {
        [JsonPropertyName("ID")]
        [Description("ID")]
        public int ID { get; set; }

        [JsonPropertyName("NUMERO")]
        [Description("NUMERO")]
        public int NUMERO { get; set; }

        [JsonPropertyName("INDICADOR")]
        [Description("INDICADOR")]
        public string INDICADOR { get; set; }

        [JsonPropertyName("VALOR")]
        public decimal? VALOR { get; set; }

        [JsonPropertyName("UNIDADE")]
        [Description("UNIDADE")]
        public string UNIDADE { get; set; }

        /// <summary>
        /// NotMapped keeps these two TALHAO fields out of Entity Framework mapping. Both may be
        /// null, so a row need not belong to any TALHAO.
        /// </summary>
        [NotMapped]
        [JsonPropertyName("COD_TALHAO")]
        public Guid? COD_TALHAO { get; set; }

        [NotMapped]
        [JsonPropertyName("NM_TALHAO")]
        public string NM_TALHAO { get; set; }

        [JsonPropertyName("VALOR_VIA")]
        [Description("VALOR_VIA")]
        public decimal? VALOR_VIA { get; set; }
    }

    /// <summary>
    /// Same shape as REL_INDICADORES_VALORES_DTO, but without VALOR_VIA.
    /// </summary>
    public class REL_INDICADORES_VALORES_1DTO
    {
        [JsonPropertyName("ID")]
        [Description("ID")]
        public int ID { get; set; }

        [JsonPropertyName("NUMERO")]
        [Description("NUMERO")]
        public int NUMERO { get; set; }

        [JsonPropertyName("INDICADOR")]
        [Description("INDICADOR")]
        public string INDICADOR { get; set; }

        [JsonPropertyName("VALOR")]
        public decimal? VALOR { get; set; }

        [JsonPropertyName("UNIDADE")]
        [Description("UNIDADE")]
        public string UNIDADE { get; set; }

        [NotMapped]
        [JsonPropertyName("COD_TALHAO")]
        public Guid? COD_TALHAO { get; set; }

        [NotMapped]
        [JsonPropertyName("NM_TALHAO")]
        public string NM_TALHAO { get; set; }

    }

    public class REL_INDICADORES_VALORES_CAFEICULTURA_DTO
    {
        [JsonPropertyName("ID")]
        [Description("ID")]
        public int ID { get; set; }

        [JsonPropertyName("NUMERO")]
        [Description("NUMERO")]
        public int NUMERO { get; set; }

        [JsonPropertyName("INDICADOR")]
        [Description("INDICADOR")]
        public string INDICADOR { get; set; }

        [JsonPropertyName("VALOR")]
        public decimal? VALOR { get; set; }

        [JsonPropertyName("UNIDADE")]
        [Description("UNIDADE")]
        public string UNIDADE { get; set; }

        /// <summary>
        /// Unlike the two types above, these TALHAO fields have no NotMapped, so they are not
        /// excluded from Entity Framework mapping.
        /// </summary>
        [JsonPropertyName("COD_TALHAO")]
        public Guid? COD_TALHAO { get; set; }

        [JsonPropertyName("NM_TALHAO")]
        public string NM_TALHAO { get; set; }

        [JsonPropertyName("VALOR_VIA")]
        [Description("VALOR_VIA")]
        public decimal? VALOR_VIA { get; set; }
    }
}
