/*
 * Holds an IR record for Newtonsoft.Json with int keys, while IrReturnDto carries Guid keys under
 * the same names.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Ir;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;

namespace SolvoRa.Application.Dtos.Ir;

public class IrDto : BaseDto
{
    public int COD_IR { get; set; }
    public int? COD_ATIVIDADE { get; set; }
    public int COD_PROPRIEDADE { get; set; }
    public int COD_PROJETO { get; set; }
    public int? COD_TECNICO { get; set; }
    public int? COD_ITEM { get; set; }

    /// <summary>
    /// Both nullable flags go through BoolConverterUtilities; the two REZOLVE strings are plain
    /// text with no converter.
    /// </summary>
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_ATIVO { get; set; }
    public string CO_VISITA_REZOLVE { get; set; }
    public string CO_STATUS_APROVACAO_REZOLVE { get; set; }
    
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_ANALISE_CONSISTENCIA { get; set; }
}
