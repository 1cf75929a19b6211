namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite
{
    /// <summary>
    /// Dot criar/editar Cobertura
    /// </summary>
    public class CreateOvLeiteCoberturaDto
    {
        /// <summary>
        /// Cobertura
        /// </summary>
        [JsonPropertyName("COBERTURA")]
        public Cobertura COBERTURA { get; set; }

        /// <summary>
        /// Código da Situação da Cobertura
        /// </summary>
        [JsonPropertyName("COD_OV_LEITE_SITUACAO_COBERTURA")]
        public Guid? COD_OV_LEITE_SITUACAO_COBERTURA {get;set;}
        /// <summary>
        /// Data do Diagnostico
        /// </summary>
        [JsonPropertyName("DAT_DIAGNOSTICO_COBERTURA")]
        public DateTime? DAT_DIAGNOSTICO_COBERTURA {get;set;}
        /// <summary>
        /// ROW ID
        /// </summary>
        [JsonPropertyName("RowId")]
        [Newtonsoft.Json.JsonProperty("RowId")]
        public Guid RowId { get; set; }
        /// <summary>
        /// Coberturas do Macho
        /// </summary>
        [JsonPropertyName("COBERTURAS")]
        public HashSet<Cobertura> COBERTURAS { get; set; } = new HashSet<Cobertura>();
    }

    ///<summary>
    /// Objeto de cobertura
    /// </summary>
    public class Cobertura
    {
        /// <summary>
        /// ROW ID
        /// </summary>
        [JsonPropertyName("RowId")]
        [Newtonsoft.Json.JsonProperty("RowId")]
        public Guid RowId { get; set; }
        /// <summary>
        /// Código da Fêmea
        /// </summary>
        [JsonPropertyName("COD_FEMEA")]
        public Guid COD_FEMEA {get;set;}
        /// <summary>
        /// Código do Macho
        /// </summary>
        [JsonPropertyName("COD_MACHO")]
        public Guid COD_MACHO {get;set;}
        /// <summary>
        /// Código da Situação da Cobertura
        /// </summary>
        [JsonPropertyName("COD_OV_LEITE_SITUACAO_COBERTURA")]
        public Guid? COD_OV_LEITE_SITUACAO_COBERTURA {get;set;}
        /// <summary>
        /// Data da Cobertura
        /// </summary>
        [JsonPropertyName("DAT_COBERTURA")]
        public DateTime DAT_COBERTURA {get;set;}
        /// <summary>
        /// Flag de Inseminação Artificial
        /// </summary>
        [JsonPropertyName("FLG_INSEMINACAO_ARTIFICIAL")]
        public int FLG_INSEMINACAO_ARTIFICIAL {get;set;}
        /// <summary>
        /// Código da Femêa doadora
        /// </summary>
        [JsonPropertyName("COD_FEMEA_DOADORA")]
        public Guid? COD_FEMEA_DOADORA {get;set;}
        /// <summary>
        /// Data do Diagnostico
        /// </summary>
        [JsonPropertyName("DAT_DIAGNOSTICO_COBERTURA")]
        public DateTime? DAT_DIAGNOSTICO_COBERTURA {get;set;}
    }
}
