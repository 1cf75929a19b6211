/*
 * Carries a breeding-season coverage record for a lot: cows covered and bull count, and optional
 * method flags for AI, timed AI and natural service. It also holds the coverage window and a later
 * pregnancy diagnosis.
 */
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteCoberturaDto: BaseDto
{
    public int? COD_CORTE_COBERTURA { get; set; }
    public int COD_CORTE_ESTACAO_MONTA { get; set; }
    public int COD_CORTE_LOTE { get; set; }
    
    public int NU_QTD_VACAS_COBERTAS { get; set; }
    public int NU_QTD_REPRODUTORES { get; set; }
    
    /// <summary>
    /// The three method flags are separate nullable properties, so one record may set more than one
    /// of them or leave them unset.
    /// </summary>
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_IA { get; set; }
    
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_IATF { get; set; }
    
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_MONTA_NATURAL { get; set; }
    
    public DateTime? DAT_INICIO { get; set; }
    public DateTime? DAT_FIM { get; set; }
    public int? NU_QTD_VACAS_PRENHE { get; set; }
    public DateTime? DAT_DIAGNOSTICO { get; set; }
}
