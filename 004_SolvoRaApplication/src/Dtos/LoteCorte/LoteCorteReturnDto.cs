/*
 * Returns one lote record with the same fields and JSON names as LoteCorteDto, except that the row
 * id key is written as RowId.
 */
using System;
using System.Text.Json.Serialization;
using SolvoRa.Domain.Entities;

namespace SolvoRa.Application.Dtos.LoteCorte;

public class LoteCorteReturnDto
{
    /// <summary>
    /// Mixed-case key; with System.Text.Json's default case-sensitive matching, a payload that uses
    /// ROWID leaves this property unfilled.
    /// </summary>
    [JsonPropertyName("RowId")]
    public Guid RowId { get; set; }

    [JsonPropertyName("COD_CORTE_LOTE")]
    public int CodCorteLote { get; set; }

    //Pai
    [JsonPropertyName("COD_CORTE_LOTES_ORIGEM")]
    public int CodCorteLotesOrigem { get; set; }

    [JsonPropertyName("FLG_SEXO")]
    public string? FLG_SEXO { get; set; }

    /// <summary>
    /// Nullable bool under the lowercase disabled key, so null is a possible output alongside true
    /// and false.
    /// </summary>
    [JsonPropertyName("disabled")]
    public bool? Disabled { get; set; }

    [JsonPropertyName("NM_LOTE")]
    public string? NM_LOTE { get; set; }

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DAT_ATIVACAO { get; set; }

    [JsonPropertyName("DAT_DESATIVACAO")]
    public DateTime? DAT_DESATIVACAO { get; set; }

    /// <summary>
    /// NU_ANIMAIS, COD_PROPRIEDADE, COD_CORTE_ANIMAL_CATEGORIA and FLG_DESATIVADO are non-nullable,
    /// so each is always written with a value and never as null.
    /// </summary>
    [JsonPropertyName("NU_ANIMAIS")]
    public int NU_ANIMAIS { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid COD_PROPRIEDADE { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("FLG_DESATIVADO")]
    public int FLG_DESATIVADO { get; set; }

    [JsonPropertyName("FLG_MIGRACAO_DADOS")]
    public int? FLG_MIGRACAO_DADOS { get; set; }

    [JsonPropertyName("COD_USUARIO_ALTERACAO")]
    public Guid? CodUsuarioAlteracao { get; set; }

    [JsonPropertyName("COD_USUARIO_INCLUSAO")]
    public Guid CodUsuarioInclusao { get; set; }

    [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
    public Guid CodUsuarioExlusao { get; set; }

    /// <summary>
    /// All seven dates from DAT_ALTERACAO onward are nullable, so any of them can appear as null in
    /// the output.
    /// </summary>
    [JsonPropertyName("DAT_ALTERACAO")]
    public DateTime? DatAlteracao { get; set; }

    [JsonPropertyName("DAT_ANT_PENULTIMA_PESAGEM")]
    public DateTime? DatAntPenultimaPesagem { get; set; }

    [JsonPropertyName("DAT_EXCLUSAO")]
    public DateTime? DatExclusao { get; set; }

    [JsonPropertyName("DAT_INCLUSAO")]
    public DateTime? DatInclusao { get; set; }

    /// <summary>
    /// The three weighing dates (last, penultimate and the one before it) are separate fields, not
    /// a list.
    /// </summary>
    [JsonPropertyName("DAT_PENULTIMA_PESAGEM")]
    public DateTime? DatPenultimaPesagem { get; set; }

    [JsonPropertyName("DAT_SINCRONIZACAO")]
    public DateTime? DatSincronizacao { get; set; }

    [JsonPropertyName("DAT_ULTIMA_PESAGEM")]
    public DateTime? DatUltimaPesagem { get; set; }
}
