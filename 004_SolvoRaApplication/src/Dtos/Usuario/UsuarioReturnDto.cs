/*
 * Flattens a user into a return shape whose System.Text.Json keys match UsuarioDto, plus audit
 * dates, user codes and a row Guid. Nested values such as CATEGORIA, ESTADO_CIVIL, MUNICIPIO and
 * UNIDADE_FEDERACAO are typed object. On deserialization they hold JsonElement values of whatever
 * shape arrives, and on serialization they write whatever runtime object was assigned.
 */
namespace SolvoRa.Application.Dtos.Usuario;

public class UsuarioReturnDto : BaseReturnDto
{
    #region Propriedades

    [System.Text.Json.Serialization.JsonPropertyName("DSC_NOME")]
    public string DscNome { get; set; } = string.Empty;

    /// <summary>
    /// An array of object, so each element becomes a JsonElement when read.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("CATEGORIA")]
    public object[]? Categoria { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("COD_ESCOLARIDADE")]
    public Guid? CodEscolaridade { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("COD_ESTADO_CIVIL")]
    public Guid? CodEstadoCivil { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("COD_MUNICIPIO_NASCIMENTO")]
    public Guid? CodMunicipioNascimento { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("COD_UF_NASCIMENTO")]
    public Guid? CodUfNascimento { get; set; }

    /// <summary>
    /// An int here but a long in UsuarioDto, so a COD_USUARIO above Int32.MaxValue (2147483647)
    /// fails to bind.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("COD_USUARIO")]
    public int CodUsuario { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("COD_USUARIO_ALTERACAO")]
    public Guid? CodUsuarioAlteracao { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("COD_USUARIO_EXCLUSAO")]
    public Guid? CodUsuarioExclusao { get; set; }

    /// <summary>
    /// Not nullable, so a missing COD_USUARIO_INCLUSAO leaves Guid.Empty, while the alteration and
    /// exclusion codes stay null.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("COD_USUARIO_INCLUSAO")]
    public Guid CodUsuarioInclusao { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("DAT_ALTERACAO")]
    public DateTime? DatAlteracao { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("DAT_EXCLUSAO")]
    public DateTime? DatExclusao { get; set; }

    /// <summary>
    /// Likewise, DAT_INCLUSAO falls back to DateTime.MinValue when absent, unlike the nullable
    /// DAT_ALTERACAO and DAT_EXCLUSAO.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("DAT_INCLUSAO")]
    public DateTime DatInclusao { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("DAT_NASCIMENTO")]
    public DateTime? DatNascimento { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("DAT_SINCRONIZACAO")]
    public DateTime? DatSincronizacao { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("DSC_EMAIL")]
    public string? DscEmail { get; set; }

    /// <summary>
    /// A string bound separately from DSC_EMAIL; nothing in this type checks that the two match.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("DSC_EMAIL_CONFIRM")]
    public string? DscEmailConfirm { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("DSC_NOME_MAE")]
    public string? DscNomeMae { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("DSC_NOME_PAI")]
    public string? DscNomePai { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("DSC_ORGAO_EMISSOR")]
    public string? DscOrgaoEmissor { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("DSC_TOKEN")]
    public string? DscToken { get; set; }

    /// <summary>
    /// Typed object like MUNICIPIO and UNIDADE_FEDERACAO, so its JSON shape is not checked.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("ESTADO_CIVIL")]
    public object? EstadoCivil { get; set; }

    /// <summary>
    /// Email and DSC_EMAIL are independent here, both with public setters, unlike UsuarioDto where
    /// DSC_EMAIL forwards to Email.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("Email")]
    public string? Email { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("FLG_SEXO")]
    public string? FlgSexo { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("MUNICIPIO")]
    public object? Municipio { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NUM_CELULAR")]
    public string? NumCelular { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NUM_CPF")]
    public string? NumCpf { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NUM_RG")]
    public string? NumRg { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("NUM_TELEFONE")]
    public string? NumTelefone { get; set; }

    /// <summary>
    /// A non-nullable Guid, so an absent RowId reads as Guid.Empty.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("RowId")]
    public Guid RowId { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("SIGLA_UF")]
    public string? SiglaUf { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("UNIDADE_FEDERACAO")]
    public object? UnidadeFederacao { get; set; }
    #endregion
}
