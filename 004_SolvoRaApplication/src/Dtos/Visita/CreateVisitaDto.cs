/*
 * Visit creation request on top of RequestBase: a reference date; optional technician, producer,
 * project, activity and property links; the visit order; start and end dates; and two flags.
 */
using SolvoRa.Application.Requests;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class CreateVisitaDto : RequestBase
{
    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DAT_REFERENCIA { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE_TECNICO")]
    public Guid? COD_PROPRIEDADE_TECNICO { get; set; }

    [JsonPropertyName("COD_PRODUTOR")]
    public Guid? COD_PRODUTOR { get; set; }

    [JsonPropertyName("COD_PROJETO")]
    public Guid? COD_PROJETO { get; set; }

    [JsonPropertyName("COD_ATIVIDADE")]
    public Guid? COD_ATIVIDADE { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE { get; set; }

    [JsonPropertyName("NU_ORDEM_VISITA")]
    public int NU_ORDEM_VISITA { get; set; }

    /// <summary>
    /// Non-nullable, so an absent key leaves DateTime.MinValue; the same goes for
    /// DAT_TERMINO_VISITA and DAT_REFERENCIA.
    /// </summary>
    [JsonPropertyName("DAT_VISITA")]
    public DateTime DAT_VISITA { get; set; }

    [JsonPropertyName("DAT_TERMINO_VISITA")]
    public DateTime DAT_TERMINO_VISITA { get; set; }

    /// <summary>
    /// The Newtonsoft converter applies only under Newtonsoft. System.Text.Json ignores it and
    /// needs a JSON true or false, both here and for FLG_RETORNO.
    /// </summary>
    [JsonPropertyName("FLG_COLETA_DADOS")]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_COLETA_DADOS { get; set; }

    [JsonPropertyName("FLG_RETORNO")]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_RETORNO { get; set; }
}
