/*
 * Identifies an IR record by its IR, activity, item, project and property ids and carries its
 * column values in a dictionary. The dictionary starts empty, so a body without COLUNAS leaves it
 * empty rather than null.
 */
using SolvoRa.Application.Dtos.Ir;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.Ir;

public class IrColunaRequest : RequestBase
{
    [JsonPropertyName("COD_IR")]
    public Guid CodIr { get; set; }

    [JsonPropertyName("COD_ATIVIDADE")]
    public Guid CodAtividade { get; set; }

    [JsonPropertyName("COD_ITEM")]
    public Guid CodItem { get; set; }

    [JsonPropertyName("COD_PROJETO")]
    public Guid CodProjeto { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }

    /// <summary>
    /// Chave = Nome da propriedade no IR/IrPropriedade (NomeColuna)
    /// Valor = Dto Estrutura Coluna
    /// </summary>
    [JsonPropertyName("COLUNAS")]
    public Dictionary<string, IrColunaReturnDto> Colunas { get; set; } = [];
}
