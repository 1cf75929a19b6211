/*
 * Carries one lote record for System.Text.Json: its ids, sex and name, activation dates, animal
 * count, property and category keys, state flags, audit users and dates, and weighing dates.
 */
using System;
using System.Text.Json.Serialization;
using SolvoRa.Domain.Entities;

namespace SolvoRa.Application.Dtos.LoteCorte;

public class LoteCorteDto
{
    /// <summary>
    /// Read and written as ROWID, while LoteCorteReturnDto uses RowId; System.Text.Json matches
    /// names case-sensitively by default, so a RowId key does not fill this property.
    /// </summary>
    [JsonPropertyName("ROWID")]
    public Guid RowId { get; set; }

    [JsonPropertyName("COD_CORTE_LOTE")]
    public int CodCorteLote { get; set; }

    //Pai
    [JsonPropertyName("COD_CORTE_LOTES_ORIGEM")]
    public int CodCorteLotesOrigem { get; set; }

    [JsonPropertyName("FLG_SEXO")]
    public string? FLG_SEXO { get; set; }

    /// <summary>
    /// Uses the lowercase key disabled, unlike every other key here.
    /// </summary>
    [JsonPropertyName("disabled")]
    public bool? Disabled { get; set; }

    [JsonPropertyName("NM_LOTE")]
    public string? NM_LOTE { get; set; }

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DAT_ATIVACAO { get; set; }

    [JsonPropertyName("DAT_DESATIVACAO")]
    public DateTime? DAT_DESATIVACAO { get; set; }

    [JsonPropertyName("NU_ANIMAIS")]
    public int NU_ANIMAIS { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid COD_PROPRIEDADE { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }

    /// <summary>
    /// These flags are ints rather than bools, and FLG_MIGRACAO_DADOS is nullable.
    /// </summary>
    [JsonPropertyName("FLG_DESATIVADO")]
    public int FLG_DESATIVADO { get; set; }

    [JsonPropertyName("FLG_MIGRACAO_DADOS")]
    public int? FLG_MIGRACAO_DADOS { get; set; }

    [JsonPropertyName("COD_USUARIO_ALTERACAO")]
    public Guid? CodUsuarioAlteracao { get; set; }

    /// <summary>
    /// The inclusion and exclusion user keys are non-nullable Guids, while the change user is
    /// nullable; the property name CodUsuarioExlusao stands as written, and its JSON key is still
    /// COD_USUARIO_EXCLUSAO.
    /// </summary>
    [JsonPropertyName("COD_USUARIO_INCLUSAO")]
    public Guid CodUsuarioInclusao { get; set; }

    [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
    public Guid CodUsuarioExlusao { get; set; }

    [JsonPropertyName("DAT_ALTERACAO")]
    public DateTime? DatAlteracao { get; set; }

    [JsonPropertyName("DAT_ANT_PENULTIMA_PESAGEM")]
    public DateTime? DatAntPenultimaPesagem { get; set; }

    [JsonPropertyName("DAT_EXCLUSAO")]
    public DateTime? DatExclusao { get; set; }

    [JsonPropertyName("DAT_INCLUSAO")]
    public DateTime? DatInclusao { get; set; }

    [JsonPropertyName("DAT_PENULTIMA_PESAGEM")]
    public DateTime? DatPenultimaPesagem { get; set; }

    [JsonPropertyName("DAT_SINCRONIZACAO")]
    public DateTime? DatSincronizacao { get; set; }

    [JsonPropertyName("DAT_ULTIMA_PESAGEM")]
    public DateTime? DatUltimaPesagem { get; set; }
}
