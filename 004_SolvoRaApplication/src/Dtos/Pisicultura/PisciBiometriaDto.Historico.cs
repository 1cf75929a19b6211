/*
 * Extends the partial PisciBiometriaDto with nullable members whose JSON names are pinned by
 * JsonPropertyName, so renaming a C# property leaves the payload unchanged.
 */
namespace SolvoRa.Application.Dtos.Pisicultura;

/// <summary>
/// Members the read-side copy (Configurations/PisciBiometria/PisciBiometriaDto.cs, left out) adds:
/// the four earlier weighings that GetAllPisciBiometria fills.
/// </summary>
public partial class PisciBiometriaDto
{
    /// <summary>
    /// This is the only member with a camel-case JSON name; all the others keep their upper snake
    /// names.
    /// </summary>
    [JsonPropertyName("isVirtual")]
    public bool? IsVirtual { get; set; }

    /// <summary>
    /// Each earlier weighing is a DAT, VLR and GMD triple. The four triples use the prefixes ULT,
    /// PENULT, ANT_PENULT and ANTES_ANT_PENULT, and because every member is nullable, any triple
    /// can stay unset.
    /// </summary>
    [JsonPropertyName("DAT_ULT_BIOMETRIA")]
    public DateTime? DAT_ULT_BIOMETRIA { get; set; }

    [JsonPropertyName("VLR_ULT_BIOMETRIA")]
    public decimal? VLR_ULT_BIOMETRIA { get; set; }

    [JsonPropertyName("GMD_ULT_BIOMETRIA")]
    public decimal? GMD_ULT_BIOMETRIA { get; set; }

    [JsonPropertyName("DAT_PENULT_BIOMETRIA")]
    public DateTime? DAT_PENULT_BIOMETRIA { get; set; }

    [JsonPropertyName("VLR_PENULT_BIOMETRIA")]
    public decimal? VLR_PENULT_BIOMETRIA { get; set; }

    [JsonPropertyName("GMD_PENULT_BIOMETRIA")]
    public decimal? GMD_PENULT_BIOMETRIA { get; set; }

    [JsonPropertyName("DAT_ANT_PENULT_BIOMETRIA")]
    public DateTime? DAT_ANT_PENULT_BIOMETRIA { get; set; }

    [JsonPropertyName("VLR_ANT_PENULT_BIOMETRIA")]
    public decimal? VLR_ANT_PENULT_BIOMETRIA { get; set; }

    [JsonPropertyName("GMD_ANT_PENULT_BIOMETRIA")]
    public decimal? GMD_ANT_PENULT_BIOMETRIA { get; set; }

    [JsonPropertyName("DAT_ANTES_ANT_PENULT_BIOMETRIA")]
    public DateTime? DAT_ANTES_ANT_PENULT_BIOMETRIA { get; set; }

    [JsonPropertyName("VLR_ANTES_ANT_PENULT_BIOMETRIA")]
    public decimal? VLR_ANTES_ANT_PENULT_BIOMETRIA { get; set; }

    [JsonPropertyName("GMD_ANTES_ANT_PENULT_BIOMETRIA")]
    public decimal? GMD_ANTES_ANT_PENULT_BIOMETRIA { get; set; }
}
