/*
 * Binds the JSON of an update to one VISITA_INDICADOR_LEITE row, linked to its Visita by a Guid
 * key. The audit user ids and dates are nullable. Every herd count and the production figure are
 * plain value types, so a key missing from the payload deserializes as 0 and cannot be told apart
 * from an explicit zero.
 */
using SolvoRa.Application.Requests;
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class UpdateVisitaIndicadorLeiteDto : RequestBase
{
    [JsonPropertyName("COD_USUARIO_ALTERACAO")]
    public Guid? CodUsuarioAlteracao { get; set; }

    [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
    public Guid? CodUsuarioExclusao { get; set; }

    [JsonPropertyName("COD_USUARIO_INCLUSAO")]
    public Guid? CodUsuarioInclusao { get; set; }

    /// <summary>
    /// A Guid here, while UpdateVisitaDto takes COD_VISITA as an int?. A JSON number under this key
    /// fails deserialization instead of binding.
    /// </summary>
    [JsonPropertyName("COD_VISITA")]
    public Guid CodVisita { get; set; }

    [JsonPropertyName("COD_VISITA_INDICADOR_LEITE")]
    public int CodVisitaIndicadorLeite { get; set; }

    [JsonPropertyName("DAT_ALTERACAO")]
    public DateTime? DatAlteracao { get; set; }

    [JsonPropertyName("DAT_EXCLUSAO")]
    public DateTime? DatExclusao { get; set; }

    [JsonPropertyName("DAT_INCLUSAO")]
    public DateTime? DatInclusao { get; set; }

    [JsonPropertyName("DAT_SINCRONIZACAO")]
    public DateTime? DatSincronizacao { get; set; }

    /// <summary>
    /// The counts from here down are non-nullable ints, so omitted keys become 0. Negative values
    /// are accepted, since this class checks no ranges.
    /// </summary>
    [JsonPropertyName("NU_FEM_0_A_12_ALEITAMENTO")]
    public int NuFem0A12Aleitamento { get; set; }

    [JsonPropertyName("NU_FEM_0_A_12_DESALEITADAS")]
    public int NuFem0A12Desaleitadas { get; set; }

    [JsonPropertyName("NU_FEM_12_A_24")]
    public int NuFem12A24 { get; set; }

    [JsonPropertyName("NU_FEM_24_A_36")]
    public int NuFem24A36 { get; set; }

    [JsonPropertyName("NU_FEM_DOADORA")]
    public int NuFemDoadora { get; set; }

    [JsonPropertyName("NU_FEM_MAIOR_36")]
    public int NuFemMaior36 { get; set; }

    [JsonPropertyName("NU_FEM_RECEPTORA")]
    public int NuFemReceptora { get; set; }

    [JsonPropertyName("NU_MACHOS_0_A_12_ALEITAMENTO")]
    public int NuMachos0A12Aleitamento { get; set; }

    [JsonPropertyName("NU_MACHOS_0_A_12_DESALEITADOS")]
    public int NuMachos0A12Desaleitados { get; set; }

    [JsonPropertyName("NU_MACHOS_MAIOR_12")]
    public int NuMachosMaior12 { get; set; }

    /// <summary>
    /// A decimal rather than an int, so fractional production values keep their exact digits. Like
    /// the counts, it becomes 0 when its key is absent.
    /// </summary>
    [JsonPropertyName("NU_PRODUCAO_LEITE")]
    public decimal NuProducaoLeite { get; set; }

    [JsonPropertyName("NU_REPRODUTORES")]
    public int NuReprodutores { get; set; }

    [JsonPropertyName("NU_RUFIOES")]
    public int NuRufioes { get; set; }

    [JsonPropertyName("NU_VACAS_LACTACAO")]
    public int NuVacasLactacao { get; set; }

    [JsonPropertyName("NU_VACAS_SECAS")]
    public int NuVacasSecas { get; set; }

    [JsonPropertyName("RowId")]
    public Guid RowId { get; set; }
}
