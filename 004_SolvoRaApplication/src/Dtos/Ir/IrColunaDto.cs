/*
 * Holds one column value of an IR record for Newtonsoft.Json, keyed by IR, column, item and
 * property Guids.
 */
using System;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Ir;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;

namespace SolvoRa.Application.Dtos.Ir;

public class IrColunaDto : BaseDto
{
    public int? COD_IR_COLUNA { get; set; }
    public Guid COD_IR { get; set; }
    public Guid COD_COLUNA { get; set; }
    public Guid COD_ITEM { get; set; }
    public Guid COD_PROPRIEDADE { get; set; }
    /// <summary>
    /// The value comes in four typed slots (number, text, date or code), and all are nullable, so
    /// any one can be left null.
    /// </summary>
    public decimal? NUM_VALOR { get; set; }
    public string DSC_VALOR { get; set; }
    public DateTime? DAT_VALOR { get; set; }
    public int? COD_VALOR { get; set; }

    /// <summary>
    /// All three consistency flags are nullable and go through BoolConverterUtilities.
    /// </summary>
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_ANALISE_CONSISTENCIA { get; set; }

    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_RESPOSTA_INCONSISTENCIA { get; set; }

    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_EXCECAO_INCONSISTENCIA { get; set; }

}
