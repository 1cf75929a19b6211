/*
 * Holds an ISA record for Newtonsoft.Json: its property and questionnaire ids, application date,
 * area and index figures, a file name and two transfer flags.
 */
using System;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Isa;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;

namespace SolvoRa.Application.Dtos.Isa;

public class IsaDto : BaseDto
{
    public int? COD_ISA { get; set; }
    public int? COD_PROPRIEDADE { get; set; }
    public int? COD_QUESTIONARIO { get; set; }
    /// <summary>
    /// This is the only non-nullable value-type field, so it always serialises a date even when
    /// never assigned.
    /// </summary>
    public DateTime DAT_APLICACAO { get; set; }
    public string PRINCIPAL_CURSO_AGUA { get; set; }
    public decimal? NU_MOD_FISC_RURAL { get; set; }
    public decimal? AREA_TOT_ARREND { get; set; }
    public decimal? DESVIO_PADRAO { get; set; }
    public decimal? INDICE_SUSTENTABILIDADE { get; set; }
    public string NM_ARQUIVO { get; set; }

    /// <summary>
    /// Both flags are nullable and are read through BoolConverterUtilities.
    /// </summary>
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_DOWNLOAD { get; set; }

    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_UPLOAD { get; set; }

}
