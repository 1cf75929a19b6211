/*
 * Holds one animal listing row: tag, name, category and IDADE_MESES.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class ListagemCadastroAnimaisDto
{
    [JsonPropertyName("DSC_IDENTIFICACAO")]
    [Description("Nº BRINCO")]
    public string? DSC_IDENTIFICACAO { get; set; }

    [JsonPropertyName("NM_ANIMAL")]
    [Description("NOME DO ANIMAL")]
    public string? NM_ANIMAL { get; set; }

    [JsonPropertyName("CATEGORIA_ANIMAL")]
    [Description("CATEGORIA")]
    public string? CATEGORIA_ANIMAL { get; set; }

    /// <summary>
    /// IDADE_MESES is a string, so a grid built by DxDataGridDto types it "string", not "int".
    /// </summary>
    [JsonPropertyName("IDADE_MESES")]
    [Description("IDADE EM MESES")]
    public string? IDADE_MESES { get; set; }
}
