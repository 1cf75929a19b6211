/*
 * Input shape for a covering record tied to an integer lot and mating season, with counts of
 * females covered and of sires, optional start, end and diagnosis dates, an optional count of
 * pregnant females, and two nullable flags.
 */
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCorteCoberturaDto : BaseDto
{
    public int COD_CORTE_LOTE { get; set; }
    public int COD_CORTE_ESTACAO_MONTA { get; set; }
    public int? COD_CORTE_COBERTURA { get; set; }
    public int NU_QTD_VACAS_COBERTAS { get; set; }
    public int NU_QTD_REPRODUTORES { get; set; }
    public DateTime? DAT_INICIO { get; set; }
    public DateTime? DAT_FIM { get; set; }
    public int? NU_QTD_VACAS_PRENHE { get; set; }
    public DateTime? DAT_DIAGNOSTICO { get; set; }

    /// <summary>
    /// FLG_IA and FLG_IATF go through BoolConverterUtilities under Newtonsoft.Json and stay null
    /// when absent.
    /// </summary>
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_IA { get; set; }

    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_IATF { get; set; }
}
