/*
 * Returns an observation under System.Text.Json names, with its author and column keys and
 * optional nested objects for both.
 */
using System;
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Ir;
using SolvoRa.Application.Dtos.Usuario;

namespace SolvoRa.Application.Dtos.Ir;

public class IrObservacaoReturnDto : BaseReturnDto
{
    /// <summary>
    /// A nullable int id, while the user and column references are Guids.
    /// </summary>
    [JsonPropertyName("COD_IR_OBSERVACAO")]
    public int? CodIrObservacao { get; set; }

    [JsonPropertyName("COD_USUARIO")]
    public Guid CodUsuario { get; set; }
    
    [JsonPropertyName("USUARIO")]
    public UsuarioReturnDto? Usuario { get; set; }

    [JsonPropertyName("COD_IR_COLUNA")]
    public Guid CodIrColuna { get; set; }

    [JsonPropertyName("IR_COLUNA")]
    public IrColunaReturnDto? IrColuna { get; set; }

    [JsonPropertyName("DSC_OBSERVACAO")]
    public string DscObservacao { get; set; }

    [JsonPropertyName("DAT_OBSERVACAO")]
    public DateTime DatObservacao { get; set; }

    /// <summary>
    /// Nullable, so null marks an observation with no read date, while DAT_OBSERVACAO always holds
    /// a value.
    /// </summary>
    [JsonPropertyName("DAT_LEITURA")]
    public DateTime? DatLeitura { get; set; }

}
