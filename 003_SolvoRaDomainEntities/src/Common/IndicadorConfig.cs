/*
 * Binds a variable name to an indicator and an optional activity. Paired In and Not filters on
 * group, subgroup and item narrow what the config covers. Each filter key is an optional Guid with
 * its own navigation, so any mix of inclusions and exclusions can be left empty. The NotMapped
 * ints mirror all eight keys, are not persisted, and default to 0.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Common;

public class IndicadorConfig : EntityBase
{
    public int? CodIndicadorConfig { get; set; }
    public string DscVariavel { get; set; } = null!;
    public Guid? CodIndicador { get; set; }
    public Guid? CodAtividade { get; set; }
    public Guid? CodGrupoIn { get; set; }
    public Guid? CodGrupoNot { get; set; }
    public Guid? CodSubgrupoIn { get; set; }
    public Guid? CodSubgrupoNot { get; set; }
    public Guid? CodItemIn { get; set; }
    public Guid? CodItemNot { get; set; }
    [NotMapped]
    public int CodAtividadeInt { get; set; }
    [NotMapped]
    public int CodIndicadorInt { get; set; }
    [NotMapped]
    public int CodGrupoInInt { get; set; }
    [NotMapped]
    public int CodGrupoNotInt { get; set; }
    [NotMapped]
    public int CodSubgrupoInInt { get; set; }
    [NotMapped]
    public int CodSubgrupoNotInt { get; set; }
    [NotMapped]
    public int CodItemInInt { get; set; }
    [NotMapped]
    public int CodItemNotInt { get; set; }
    public virtual Atividade.Atividade? CodAtividadeNavigation { get; set; }
    public virtual Grupo? CodGrupoInNavigation { get; set; }
    public virtual Grupo? CodGrupoNotNavigation { get; set; }
    /// <summary>
    /// This is the only non-nullable navigation, even though CodIndicador is nullable. It stays
    /// null when the key is null or not loaded.
    /// </summary>
    public virtual Indicador CodIndicadorNavigation { get; set; } = null!;
    public virtual Item? CodItemInNavigation { get; set; }
    public virtual Item? CodItemNotNavigation { get; set; }
    public virtual SubGrupo? CodSubgrupoInNavigation { get; set; }
    public virtual SubGrupo? CodSubgrupoNotNavigation { get; set; }
}
