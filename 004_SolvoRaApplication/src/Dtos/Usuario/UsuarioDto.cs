/*
 * Describes a user for JSON exchange: profile fields, nested lookup objects and categories, plus
 * Identity-style account fields kept off the wire with JsonIgnore. Several codes appear twice: a
 * Guid property bound to the public JSON key, and an int twin hidden by JsonIgnore, so the
 * JsonPropertyName on each twin has no effect. Email has a private setter, so code outside the
 * class sets it through DSC_EMAIL.
 */
using Microsoft.AspNetCore.Identity;

namespace SolvoRa.Application.Dtos.Usuario;

public class UsuarioDto : BaseDto
{
    #region Propriedades

    [System.Text.Json.Serialization.JsonPropertyName("COD_ESCOLARIDADE")]
    public Guid? COD_ESCOLARIDADE { get; set; }

    /// <summary>
    /// Declared long here, while UsuarioReturnDto holds COD_USUARIO as an int.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("COD_USUARIO")]
    public long? COD_USUARIO { get; set; }

    /// <summary>
    /// Virtual, like NUM_CPF, so a derived type may override the accessor while keeping the same
    /// key.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("DSC_NOME")]
    public virtual string DSC_NOME { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("DSC_TOKEN")]
    public string? DSC_TOKEN { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("SIGLA_UF")]
    public string? SIGLA_UF { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NUM_CPF")]
    public virtual string? NUM_CPF { get; set; }

    /// <summary>
    /// The key COD_ESTADO_CIVIL binds this Guid property, not the int property named
    /// COD_ESTADO_CIVIL below it.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("COD_ESTADO_CIVIL")]
    public Guid? COD_ESTADO_CIVIL_GUID { get; set; }

    /// <summary>
    /// JsonIgnore keeps this int out of both reading and writing, so the COD_ESTADO_CIVIL_INT name
    /// is never used.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [System.Text.Json.Serialization.JsonPropertyName("COD_ESTADO_CIVIL_INT")]
    public int? COD_ESTADO_CIVIL { get; set; }
    [System.Text.Json.Serialization.JsonPropertyName("NUM_RG")]
    public string? NUM_RG { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("DSC_ORGAO_EMISSOR")]
    public string? DSC_ORGAO_EMISSOR { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("FLG_SEXO")]
    public string? FLG_SEXO { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("DAT_NASCIMENTO")]
    public DateTime? DAT_NASCIMENTO { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("DSC_NOME_MAE")]
    public string? DSC_NOME_MAE { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("DSC_NOME_PAI")]
    public string? DSC_NOME_PAI { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("COD_UF_NASCIMENTO")]
    public Guid? COD_UF_NASCIMENTO_GUID { get; set; }

    /// <summary>
    /// Follows the same pattern: the Guid twin carries COD_UF_NASCIMENTO, and this int stays off
    /// the wire.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [System.Text.Json.Serialization.JsonPropertyName("COD_UF_NASCIMENTO_INT")]
    public int? COD_UF_NASCIMENTO { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("COD_MUNICIPIO_NASCIMENTO")]
    public Guid? COD_MUNICIPIO_NASCIMENTO_GUID { get; set; }

    /// <summary>
    /// The ignored int twin of COD_MUNICIPIO_NASCIMENTO_GUID, which is set only from code.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [System.Text.Json.Serialization.JsonPropertyName("COD_MUNICIPIO_NASCIMENTO_INT")]
    public int? COD_MUNICIPIO_NASCIMENTO { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("MUNICIPIO")]
    public Endereco.MunicipioDto? MUNICIPIO { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("UNIDADE_FEDERACAO")]
    public Endereco.UnidadeFederacaoDto? UNIDADE_FEDERACAO { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NUM_TELEFONE")]
    public string? NUM_TELEFONE { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NUM_CELULAR")]
    public string? NUM_CELULAR { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("ESTADO_CIVIL")]
    public EstadoCivilDto? ESTADO_CIVIL { get; set; }

    /// <summary>
    /// Starts as an empty HashSet, so it is non-null unless input assigns null; duplicates are
    /// judged by CategoriaDto's equality.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("CATEGORIA")]
    public virtual ICollection<CategoriaDto> CATEGORIA { get; set; } = new HashSet<CategoriaDto>();

    // Propriedades herdadas do IdentityUser que não são necessárias para esse DTO;
    // Propriedades que estão serializadas na API para o frontEnd
    [System.Text.Json.Serialization.JsonPropertyName("DSC_EMAIL")]
    public string? DSC_EMAIL
    {
        // Reads Email, so DSC_EMAIL and Email serialize the same value.
        get { return Email; }
        // Writing DSC_EMAIL is how outside code, and System.Text.Json, set Email. Email's setter
        // is private, and the serializer skips non-public setters unless JsonInclude is present.
        set { Email = value; }
    }

    [System.Text.Json.Serialization.JsonIgnore]
    [System.Text.Json.Serialization.JsonPropertyName("AccessFailedCount")]
    public int AccessFailedCount { get; set; }

    /// <summary>
    /// Getter-only and ignored, so JSON neither reads nor writes it.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [System.Text.Json.Serialization.JsonPropertyName("Claims")]
    public ICollection<IdentityUserClaim<Guid>> Claims { get; }

    /// <summary>
    /// Starts empty. An incoming Email key is not applied through the private setter, while
    /// DSC_EMAIL is.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("Email")]
    public string Email { get; private set; } = string.Empty;

    [System.Text.Json.Serialization.JsonIgnore]
    [System.Text.Json.Serialization.JsonPropertyName("EmailConfirmed")]
    public bool EmailConfirmed { get; set; }

    [System.Text.Json.Serialization.JsonIgnore]
    [System.Text.Json.Serialization.JsonPropertyName("LockoutEnabled")]
    public bool LockoutEnabled { get; set; }

    [System.Text.Json.Serialization.JsonIgnore]
    [System.Text.Json.Serialization.JsonPropertyName("LockoutEndDateUtc")]
    public DateTime? LockoutEndDateUtc { get; set; }

    /// <summary>
    /// Like the other ignored account fields, PasswordHash never appears in serialized output and
    /// is never filled from input.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [System.Text.Json.Serialization.JsonPropertyName("PasswordHash")]
    public string? PasswordHash { get; set; }

    [System.Text.Json.Serialization.JsonIgnore]
    [System.Text.Json.Serialization.JsonPropertyName("PhoneNumberConfirmed")]
    public bool PhoneNumberConfirmed { get; set; }

    [System.Text.Json.Serialization.JsonIgnore]
    [System.Text.Json.Serialization.JsonPropertyName("SecurityStamp")]
    public string? SecurityStamp { get; set; }

    [System.Text.Json.Serialization.JsonIgnore]
    [System.Text.Json.Serialization.JsonPropertyName("TwoFactorEnabled")]
    public bool TwoFactorEnabled { get; set; }
    #endregion
}
