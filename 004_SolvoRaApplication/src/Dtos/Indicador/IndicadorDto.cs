/*
 * Holds an indicator's data for Newtonsoft.Json. Its four flags are read and written through
 * BoolConverterUtilities instead of the default bool handling.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Indicador;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;

namespace SolvoRa.Application.Dtos.Indicador;

public class IndicadorDto : BaseDto
{
    public int COD_INDICADOR { get; set; }
    public int NU_INDICADOR { get; set; }
    public string DSC_INDICADOR { get; set; }
    public string DSC_SIGLA { get; set; }
    public string DSC_UNIDADE_MEDIDA { get; set; }
    public int NU_MES_PERIODO { get; set; }
    public int? COD_UNIDADE_MEDIDA { get; set; }
    public int? SEQ { get; set; }
    
    /// <summary>
    /// FLG_MENSAL and FLG_ANUAL are nullable, so they can hold null, while FLG_GERAL and
    /// FLG_MEDIA_PONDERADA always hold true or false.
    /// </summary>
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_MENSAL { get; set; }
    
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_ANUAL { get; set; }
    
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_GERAL { get; set; }
    
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_MEDIA_PONDERADA { get; set; }
    public string TXT_DESCRICAO { get; set; }


    /// <summary>
    /// Nested unit object kept beside the COD_UNIDADE_MEDIDA id and the DSC_UNIDADE_MEDIDA text; it
    /// is virtual so a derived type can override it.
    /// </summary>
    public virtual UnidadeMedidaDto UNIDADE_MEDIDA { get; set; }
    
}
