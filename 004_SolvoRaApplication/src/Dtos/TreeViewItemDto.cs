/*
 * Node of a tree view in which five flags are computed from the child Items whenever they are
 * read. IsComment, FlgAnaliseConsistencia and FlgRespostaInconsistencia stay true once any
 * descendant is true. IsLaunch and IsConsistMaxMin are recomputed from the children whenever there
 * are any, and keep the set value only on leaves. Since each getter reads its children's getters,
 * one read walks the whole subtree, and serialized output reflects the computed values.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos;

public class TreeViewItemDto<TId>
{
    public TreeViewItemDto()
    {
        Items = Array.Empty<TreeViewItemDto<TId>>();
    }
    /// <summary>
    /// Sets id and text and starts with no children; Key, Grupo and SubGrupo stay at their
    /// defaults.
    /// </summary>
    public TreeViewItemDto(TId id, string text)
    {
        Id = id;
        Text = text;
        Und = null;
        Items = Array.Empty<TreeViewItemDto<TId>>();
    }

    [JsonPropertyName(name: "key")]
    public string Key { get; set; }

    [JsonPropertyName(name: "id")]
    public TId Id { get; set; }

    [JsonPropertyName(name: "text")]
    public string Text { get; set; }

    [JsonPropertyName(name: "und")]
    public string? Und { get; set; }

    [JsonPropertyName(name: "subGrupo")]
    public Guid SubGrupo { get; set; }

    [JsonPropertyName(name: "grupo")]
    public Guid Grupo { get; set; }

    [JsonPropertyName(name: "parent")]
    public Guid? Parent { get; set; }

    [JsonPropertyName(name: "isLancamentoItem")]
    public bool? IsLancamentoItem { get; set; }

    [JsonPropertyName(name: "itemDetalhe")]
    public bool? ItemDetalhe { get; set; }

    private bool _isComment;
    [JsonPropertyName(name: "isComment")]
    public bool IsComment
    {
        get
        {
            // Sticky: a true child writes true into the field, so a later set to false is
            // overridden on the next read while any child is still true.
            if (Items.Any(w => w.IsComment))
            {
                _isComment = true;
            }
            return _isComment;
        }
        set { _isComment = value; }
    }

    private bool _isLaunch;
    [JsonPropertyName(name: "isLaunch")]
    public bool IsLaunch
    {
        get
        {
            // Example: children false and true give true. A leaf returns whatever was set, and a
            // value set on a parent is overwritten on read.
            if (Items.Any())
            {
                _isLaunch = Items.Any(w => w.IsLaunch);
            }
            return _isLaunch;
        }
        set { _isLaunch = value; }
    }

    private bool _isConsistMaxMin;
    [JsonPropertyName(name: "isConsistMaxMin")]
    public bool IsConsistMaxMin
    {
        get
        {

            if (Items.Any())
            {
                _isConsistMaxMin = Items.Any(w => w.IsConsistMaxMin);
            }
            return _isConsistMaxMin;
        }
        set { _isConsistMaxMin = value; }
    }

    private bool _flgAnaliseConsistencia;
    [JsonPropertyName(name: "FLG_ANALISE_CONSISTENCIA")]
    public bool FlgAnaliseConsistencia
    {
        get
        {
            if (Items.Any(w => w.FlgAnaliseConsistencia))
            {
                _flgAnaliseConsistencia = true;
            }
            return _flgAnaliseConsistencia;
        }
        set { _flgAnaliseConsistencia = value; }
    }

    private bool _flgRespostaInconsistencia;
    [JsonPropertyName(name: "FLG_RESPOSTA_INCONSISTENCIA")]
    public bool FlgRespostaInconsistencia
    {
        get
        {
            if (Items.Any(w => w.FlgRespostaInconsistencia))
            {
                _flgRespostaInconsistencia = true;
            }
            return _flgRespostaInconsistencia;
        }
        set { _flgRespostaInconsistencia = value; }
    }

    [JsonPropertyName(name: "disabled")]
    public bool? Disabled { get; set; }

    [JsonPropertyName(name: "FLG_BLOQUEAR_LANCAMENTO")]
    public bool FlgBloquearLancamento { get; set; }

    [JsonPropertyName(name: "FLG_RATEIO")]
    public bool? FlgRateio { get; set; }

    /// <summary>
    /// Must stay non-null, since every flag getter calls Any on it.
    /// </summary>
    [JsonPropertyName(name: "items")]
    public IEnumerable<TreeViewItemDto<TId>> Items { get; set; } = Array.Empty<TreeViewItemDto<TId>>();
}
