/*
 * Create request for a handling record: handling type, lot, optional integer code, date, quantity
 * done, note and an active flag.
 */
using SolvoRa.Application.Requests;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ManejoCorte;

public class CreateManejoCorteDto : RequestBase
{

    [JsonPropertyName("COD_CORTE_TIPO_MANEJO")]
    public Guid COD_CORTE_TIPO_MANEJO { get; set; }

    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid COD_CORTE_LOTE { get; set; }

    [JsonPropertyName("COD_CORTE_MANEJO")]
    public int? COD_CORTE_MANEJO { get; set; }

    /// <summary>
    /// Set when the object is constructed, so a body without DAT_MANEJO keeps the BrasiliaTime.Now
    /// value taken at deserialization.
    /// </summary>
    [JsonPropertyName("DAT_MANEJO")]
    public DateTime DAT_MANEJO { get; set; } = BrasiliaTime.Now;

    [JsonPropertyName("NU_QTD_REALIZADA")]
    public int NU_QTD_REALIZADA { get; set; }

    [JsonPropertyName("OBSERVACAO")]
    public string OBSERVACAO { get; set; }

    /// <summary>
    /// Stays true when the body omits ATIVO.
    /// </summary>
    [JsonPropertyName("ATIVO")]
    public bool ATIVO { get; set; } = true;
}
