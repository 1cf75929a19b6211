/*
 * Returns one IR item with its identifying Guids and with its column values grouped in a
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Ir;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.Ir;

public class IrColunaItemReturnDto: BaseDto
{
    [JsonPropertyName("COD_IR")]
    public Guid CodIr { get; set; }

    [JsonPropertyName("COD_PROJETO")]
    public Guid CodProjeto { get; set; }

    [JsonPropertyName("COD_TECNICO")]
    public Guid CodTecnico { get; set; }

    [JsonPropertyName("COD_ITEM")]
    public Guid CodItem { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }
    
    [JsonPropertyName("COD_ATIVIDADE")]
    public Guid CodAtividade { get; set; }
    
    /// <summary>
    /// Keyed by string, with each entry holding an IrColunaReturnDto; it starts empty, so consumers
    /// get {} rather than null when no columns are added.
    /// </summary>
    [JsonPropertyName("COLUNAS")] 
    public Dictionary<string, IrColunaReturnDto> Colunas { get; set; } = new();
}
