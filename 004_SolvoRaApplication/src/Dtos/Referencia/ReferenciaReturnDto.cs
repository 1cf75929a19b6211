/*
 * Describes one reference month for a visit. DAT_REFERENCIA is kept in step with the
 * NU_MES_REFERENCIA and NU_ANO_REFERENCIA pair, and LABEL is formatted from it. The getter builds
 * the date lazily from the month and year when no date is cached. The setter writes the month and
 * year back. Visible forwards to Visible_ and turns null into true.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Referencia;

public class ReferenciaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_VISITA")]
    public Guid? COD_VISITA { get; set; } = null;

    [JsonPropertyName("NU_MES_REFERENCIA")]
    public int? NU_MES_REFERENCIA { get; set; } = null;

    [JsonPropertyName("NU_ANO_REFERENCIA")]
    public int? NU_ANO_REFERENCIA { get; set; } = null;

    private DateTime? _datReferencia = null;
    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime? DAT_REFERENCIA
    {
        get
        {
            // The date is built only when none is cached and both parts are set. For example,
            // month 3 gives day 1 of month 3 in that year. Once cached, later changes to the parts
            // no longer affect it. A month outside 1 to 12 makes the DateTime constructor throw.
            if (_datReferencia is null) {
                if (NU_MES_REFERENCIA is not null) {
                    if (NU_ANO_REFERENCIA is not null) {
                        _datReferencia = new DateTime(NU_ANO_REFERENCIA ?? 0, NU_MES_REFERENCIA ?? 0, 1);
                    }
                }
            }
            return _datReferencia;
        }
        set
        {
            _datReferencia = value;

            // Setting null clears only the cached date; the month and year keep their values, so
            // the next get rebuilds the date from them.
            if (_datReferencia.HasValue)
            {
                NU_MES_REFERENCIA = _datReferencia.Value.Month;
                NU_ANO_REFERENCIA = _datReferencia.Value.Year;
            }
        }
    }

    /// <summary>
    /// With no date the label formats DateTime.MinValue, which gives 01/0001. The '/' follows the
    /// current culture's date separator.
    /// </summary>
    [JsonPropertyName("LABEL")]
    public string LABEL => (DAT_REFERENCIA??DateTime.MinValue).ToString("MM/yyyy");
    
    [JsonPropertyName("DAT_VISITA")]
    public DateTime? DAT_VISITA { get; set; } = null;
    
    [JsonPropertyName("FLG_RETORNO")]
    public bool FLG_RETORNO { get; set; } = false;
    
    [JsonPropertyName("DAT_RETORNO")]
    public DateTime? DAT_RETORNO { get; set; } = null;
    
    [JsonPropertyName("COD_VISITA_RETORNO")]
    public Guid? COD_VISITA_RETORNO { get; set; } = null;
    
    [JsonPropertyName("HAS_LANCAMENTO")]
    public bool? HAS_LANCAMENTO { get; set; } = null;
    
    [JsonPropertyName("FLG_PRIMEIRA_VISITA")]
    public bool? FLG_PRIMEIRA_VISITA { get; set; } = null;

    [JsonPropertyName("disabled")]
    public bool Disabled { get; set; } = false;

    [JsonPropertyName("isAntesPrimeiraVisita")]
    public bool IsAntesPrimeiraVisita { get; set; } = false;

    [JsonPropertyName("visible")]
    public bool? Visible
    {
        get
        {
            return Visible_;
        }
        set
        {
            // Null is turned into true, so a write through Visible never stores null.
            Visible_ = value == null ? value = true : value;
        }
    }

    /// <summary>
    /// Visible_ is serialised a second time under _visible. A payload can set it directly, which
    /// skips the null-to-true rule in Visible.
    /// </summary>
    [JsonPropertyName("_visible")]
    public bool? Visible_ { get; set; } = true;

    [JsonPropertyName("FLG_TEM_LANCAMENTOS")]
    public bool? FLG_TEM_LANCAMENTOS { get; set; } = null;

}
