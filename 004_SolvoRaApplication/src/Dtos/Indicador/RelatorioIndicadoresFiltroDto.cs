/*
 * Filter for the indicator report request; every field is nullable, so a caller can leave out any
 * of them.
 */
using System;
using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;
using SolvoRa.Domain.Utilities;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.Indicador;

public class RelatorioIndicadoresFiltroDto : RequestBase
{
    /// <summary>
    /// These JSON names come from System.Text.Json attributes, which Newtonsoft.Json does not read,
    /// so they apply only when System.Text.Json binds the object.
    /// </summary>
    [JsonPropertyName("NU_PERIODOS")]
    public int? NuPeriodos { get; set; }

    [JsonPropertyName("DAT_INICIAL")]    
    public DateTime? DatInicial { get; set; }

    [JsonPropertyName("DAT_FINAL")]
    public DateTime? DatFinal { get; set; }

    [JsonPropertyName("NU_INDICADOR")]
    public int? NuIndicador { get; set; }

    [JsonPropertyName("FLG_MODELO_ANTIGO")]
    public bool? FlgModeloAntigo { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? CodPropriedade { get; set; }
}
