/*
 * The alias makes JsonConverter mean Newtonsoft's attribute, so BoolConverterUtilities applies to
 * FLG_PERENE only when Newtonsoft.Json serializes this type.
 */
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.Tipo;

public class TipoForrageiraDto : BaseDto
{
    #region Propriedades

    public int? COD_TIPO_FORRAGEIRA { get; set; }

    public string NM_FORRAGEIRA { get; set; }

    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_PERENE { get; set; }

    #endregion
}
