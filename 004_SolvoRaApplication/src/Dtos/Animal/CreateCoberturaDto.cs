/*
 * Carries one or more COBERTURA records, each naming a male, a female, an optional
 * COD_FEMEA_DOADORA and a date. A COD_SITUACAO_COBERTURA and a diagnosis date for the request as a
 * whole sit beside them. RowId has both System.Text.Json and Newtonsoft attributes, so either
 * serializer reads the same key.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.Animal;

public class CreateCoberturaDto
{
    [JsonPropertyName("RowId")]
    [JsonProperty("RowId")]
    public Guid RowId { get; set; }
    [JsonPropertyName("COBERTURA")]
    public COBERTURA COBERTURA { get; set; }
    [JsonPropertyName("COD_SITUACAO_COBERTURA")]
    public Guid COD_SITUACAO_COBERTURA { get; set; } = default!;
    [JsonPropertyName("DAT_DIAGNOSTICO_COBERTURA")]
    public DateTime? DAT_DIAGNOSTICO_COBERTURA { get; set; }
    /// <summary>
    /// COBERTURA does not override equality, so this set compares references and keeps two entries
    /// with identical values.
    /// </summary>
    [JsonPropertyName("COBERTURAS")]
    public HashSet<COBERTURA> COBERTURAS { get; set; } = [];
}

public class COBERTURA
{
    [JsonPropertyName("RowId")]
    [JsonProperty("RowId")]
    public Guid RowId { get; set; }
    [JsonPropertyName("FLG_INSEMINACAO_ARTIFICIAL")]
    public int FLG_INSEMINACAO_ARTIFICIAL { get; set; } = 0;
    [JsonPropertyName("COD_MACHO")]
    public Guid COD_MACHO { get; set; }
    [JsonPropertyName("DAT_COBERTURA")]
    public DateTime DAT_COBERTURA { get; set; } = default!;
    [JsonPropertyName("COD_FEMEA")]
    public Guid COD_FEMEA { get; set; }
    [JsonPropertyName("COD_FEMEA_DOADORA")]
    public Guid? COD_FEMEA_DOADORA { get; set; } = null;
    [JsonPropertyName("COD_SITUACAO_COBERTURA")]
    public Guid? COD_SITUACAO_COBERTURA { get; set; }
    [JsonPropertyName("DAT_DIAGNOSTICO_COBERTURA")]
    public DateTime? DAT_DIAGNOSTICO_COBERTURA { get; set; }
}
