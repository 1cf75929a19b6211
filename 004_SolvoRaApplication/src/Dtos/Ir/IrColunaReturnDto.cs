/*
 * Returns one IR column value under System.Text.Json names. It carries its keys, optional nested
 * IR, column, item and property objects, four typed value slots and the consistency flags.
 */
using System;
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Ir;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.Ir;

public class IrColunaReturnDto: BaseReturnDto
{
    [JsonPropertyName("COD_IR_COLUNA")]
    public int? CodIrColuna { get; set; }

    [JsonPropertyName("COD_IR")]
    public Guid CodIr { get; set; }

    /// <summary>
    /// Nested objects are nullable and sit beside their non-nullable Guid keys, so a response can
    /// carry a key without its object.
    /// </summary>
    [JsonPropertyName("IR")]
    public IrReturnDto? Ir { get; set; }

    [JsonPropertyName("COD_COLUNA")]
    public Guid CodColuna { get; set; }

    [JsonPropertyName("COLUNA")]
    public ColunaReturnDto? Coluna { get; set; }

    [JsonPropertyName("COD_ITEM")]
    public Guid CodItem { get; set; }

    [JsonPropertyName("ITEM")]
    public ItemReturnDto? Item { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }

    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto? Propriedade { get; set; }

    [JsonPropertyName("NUM_VALOR")]
    public decimal? NumValor { get; set; }

    [JsonPropertyName("DSC_VALOR")]
    public string? DscValor { get; set; }
    
    /// <summary>
    /// Unlike IrColunaDto, these flags use plain System.Text.Json bool handling with no
    /// BoolConverterUtilities.
    /// </summary>
    [JsonPropertyName("FLG_ANALISE_CONSISTENCIA")]
    public bool? FlgAnaliseConsistencia { get; set; }

    [JsonPropertyName("DAT_VALOR")]
    public DateTime? DatValor { get; set; }

    [JsonPropertyName("COD_VALOR")]
    public int? CodValor { get; set; }

    [JsonPropertyName("FLG_RESPOSTA_INCONSISTENCIA")]
    public bool? FlgRespostaInconsistencia { get; set; }

    [JsonPropertyName("FLG_EXCECAO_INCONSISTENCIA")]
    public bool? FlgExcecaoInconsistencia { get; set; }

    /// <summary>
    /// Non-nullable, so it serialises as false when never set, unlike the nullable flags above.
    /// </summary>
    [JsonPropertyName("FLG_TEM_COMENTARIOS_NAO_LIDOS")]
    public bool FlgTemComentariosNaoLidos { get; set; }
    
    [JsonPropertyName("FLG_EXCECAO_CONSISTENCIA")]
    public bool FlgExcecaoConsistencia { get; set; }
    
    [JsonPropertyName("COD_TIPO_COLUNA")]
    public Guid? CodTipoColuna { get; set; }

    /// <summary>
    /// Typed as object, so System.Text.Json writes whatever runtime value it holds and, when
    /// reading, fills it with a JsonElement; its JSON name is the mixed-case Value, which is
    /// matched case-sensitively by default.
    /// </summary>
    [JsonPropertyName("Value")]
    public object? Value { get; set; }

    [JsonPropertyName("LABEL_DETALHE")]
    public string? LABEL_DETALHE { get; set; }
    
    [JsonPropertyName("COD_VISITA_COLUNA_ORI")]
    public string? COD_VISITA_COLUNA_ORI { get; set; }

}
