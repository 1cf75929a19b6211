/*
 * Links a user to a property with a category, a project and a role type, plus the person's CPF,
 * name, sex, phone and email. Property, user, category and project each have an integer key hidden
 * from System.Text.Json and a Guid twin that takes the public JSON name, so System.Text.Json
 * output carries only the Guids.
 */
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Domain.Utilities;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Propriedade;

public class PropriedadeUsuarioDto : BaseDto
{
    [JsonPropertyName("USUARIO")]
    public virtual UsuarioDto USUARIO { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE_USUARIO")]
    public int COD_PROPRIEDADE_USUARIO { get; set; }

    /// <summary>
    /// For System.Text.Json, JsonIgnore overrides JsonPropertyName, so the _INT key is never
    /// written; the Guid twin must be filled for the code to appear.
    /// </summary>
    [JsonIgnore]
    [JsonPropertyName("COD_PROPRIEDADE_INT")]
    public int COD_PROPRIEDADE { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid COD_PROPRIEDADE_GUID { get; set; }

    [JsonIgnore]
    [JsonPropertyName("COD_USUARIO_INT")]
    public int? COD_USUARIO { get; set; }

    [JsonPropertyName("COD_USUARIO")]
    public Guid? COD_USUARIO_GUID { get; set; }

    [JsonIgnore]
    [JsonPropertyName("COD_CATEGORIA_INT")]
    public int? COD_CATEGORIA { get; set; }

    [JsonPropertyName("COD_CATEGORIA")]
    public Guid? COD_CATEGORIA_GUID { get; set; }

    [JsonIgnore]
    [JsonPropertyName("COD_PROJETO_INT")]
    public int? COD_PROJETO { get; set; }

    [JsonPropertyName("COD_PROJETO")]
    public Guid? COD_PROJETO_GUID { get; set; }

    [JsonPropertyName("COD_TIPO_FUNCAO")]
    public int? COD_TIPO_FUNCAO { get; set; }

    [JsonPropertyName("NUM_CPF")]
    public string NUM_CPF { get; set; }

    [JsonPropertyName("DSC_NOME")]
    public string DSC_NOME { get; set; }

    /// <summary>
    /// Newtonsoft reads sex through BoolConverterUtilities into a nullable bool; System.Text.Json
    /// does not use this converter.
    /// </summary>
    [JsonPropertyName("FLG_SEXO")]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_SEXO { get; set; }

    [JsonPropertyName("NUM_TELEFONE")]
    public string NUM_TELEFONE { get; set; }

    [JsonPropertyName("DSC_EMAIL")]
    public string DSC_EMAIL { get; set; }
}
