/*
 * Report row split into two regions: grouping and date fields marked NotMapped, which Entity
 * Framework leaves unmapped, and table fields with Description labels. Most numeric table fields
 * are nullable decimals, so unset values stay null rather than zero. The type only holds values;
 * it does not compute VALOR_TOTAL, CAPITAL_MEDIO or DEPRECIACAO_ANUAL from the other fields.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioIRInventarioRecursosDto
    {
        #region Virtuais        
        [NotMapped]
        [JsonPropertyName("CD_GRUPO")]
        public int? CD_GRUPO { get; set; }
        
        [NotMapped]
        [JsonPropertyName("ROWID_GRUPO")]
        public Guid? ROWID_GRUPO { get; set; }
        
        [NotMapped]
        [JsonPropertyName("NM_GRUPO")]
        public string NM_GRUPO { get; set; }
       
        /// <summary>
        /// Unlike the other numeric fields, this is a non-nullable decimal, so an unset value is 0
        /// rather than null.
        /// </summary>
        [NotMapped]
        [JsonPropertyName("JUROS_SOB_CAPITAL")]
        public decimal JUROS_SOB_CAPITAL { get; set; }
        
        [NotMapped]
        [JsonPropertyName("DAT_ATIVACAO")]
        public DateTime? DAT_ATIVACAO { get; set; }

        [NotMapped]
        [JsonPropertyName("DAT_DESATIVACAO")]
        public DateTime? DAT_DESATIVACAO { get; set; }        
        #endregion
        #region Table Fields        
        /// <summary>
        /// ROWID_SUBGRUPO below is a non-nullable Guid, so a row without one carries Guid.Empty.
        /// </summary>
        [JsonPropertyName("NM_SUBGRUPO")]
        [Description("Nome Subgrupo")]
        public string NM_SUBGRUPO { get; set; }

        [JsonPropertyName("ROWID_SUBGRUPO")]
        [Description("Rowid Subgrupo")]
        public Guid ROWID_SUBGRUPO { get; set; }

        [JsonPropertyName("NM_ITEM")]
        [Description("Nome Item")]
        public string NM_ITEM { get; set; }

        [JsonPropertyName("QUANTIDADE")]
        [Description("Quantidade")]
        public decimal? QUANTIDADE { get; set; }

        [JsonPropertyName("VALOR_UNITARIO")]
        [Description("Valor unitário")]
        public decimal? VALOR_UNITARIO { get; set; }

        [JsonPropertyName("NU_PERC_ATIVIDADE")]
        [Description("% Atividade")]
        public decimal? NU_PERC_ATIVIDADE { get; set; }

        [JsonPropertyName("VIDA_UTIL")]
        [Description("Vida útil")]
        public decimal? VIDA_UTIL { get; set; }
        
        [JsonPropertyName("VALOR_ATIVIDADE")]
        [Description("Valor Atividade")]
        public decimal? VALOR_ATIVIDADE { get; set; }
        
        [JsonPropertyName("VALOR_TOTAL")]
        [Description("Valor Total")]
        public decimal? VALOR_TOTAL { get; set; }
        
        [JsonPropertyName("CAPITAL_MEDIO")]
        [Description("Capital Médio")]
        public decimal? CAPITAL_MEDIO { get; set; }        

        [JsonPropertyName("DEPRECIACAO_ANUAL")]
        [Description("Depreciação Anual")]
        public decimal? DEPRECIACAO_ANUAL { get; set; }

        /// <summary>
        /// The only table field without a Description attribute, and a nullable date rather than a
        /// decimal.
        /// </summary>
        [JsonPropertyName("DAT_EXAURIR")]
        public DateTime? DAT_EXAURIR { get; set; }
        #endregion
    }
}
