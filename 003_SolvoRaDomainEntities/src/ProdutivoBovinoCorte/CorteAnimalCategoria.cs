/*
 * Holds one beef-cattle animal category, with its name and sex flag, and the lots and per-category
 * value records that point to it. The static Guid fields give other code fixed category
 * identifiers to compare against, and CATEGORIAS_APOS_DESMAME groups two of them into one set.
 * Members marked NotMapped are kept out of the database mapping, so no column is expected for
 * them.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte;

/// <summary>
/// Tabela de Categorias de Animais Corte
/// </summary>
public partial class CorteAnimalCategoria : EntityBase
{
    /// <summary>
    /// Nullable integer code, so a category row can exist without one.
    /// </summary>
    public int? CodCorteAnimalCategoria { get; set; }

    public string NmCategoria { get; set; }

    public string FlgSexo { get; set; }

    public virtual ICollection<CorteLote> CorteLotes { get; set; } = new List<CorteLote>();

    public virtual ICollection<CorteValoresAnimais> CorteValoresAnimais { get; set; } = new List<CorteValoresAnimais>();

    /// <summary>
    /// These identifiers are static, so each belongs to the type and not to any row. A comparison
    /// against one only matches when a stored category carries the same Guid.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid M_REPRODUTORES = new Guid("897DF017-9CD6-463D-8610-A63AA3462667");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid M_RUFIOES = new Guid("F37F307C-C23D-4C65-AE39-924BF5547568");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid F_MATRIZES = new Guid("769E5832-7501-4C5C-BA4E-302D8DA3164F");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid F_FEMEAS_ALEITAMENTO = new Guid("F1306C10-5F9A-4887-B072-8B1216233747");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid F_FEMEAS_RECRIA = new Guid("A542AE3C-5CE0-4F9A-A1C6-25D4A420AB53");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid F_FEMEAS_TERMINACAO = new Guid("9E9D3EAD-EDF8-462A-940F-4C5401027794");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid M_MACHOS_ALEITAMENTO = new Guid("5834D580-7E2F-4DCB-97A2-6414E9AA4882");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid M_MACHOS_RECRIA = new Guid("A25828F4-4B65-43C9-896C-C5728C07D5AC");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid M_MACHOS_TERMINACAO = new Guid("BF5DD2FA-EE3E-4A54-A485-E9BE1A640072");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid F_DOADORAS = new Guid("1296B504-D7A2-4AAD-A422-D5DD050D6C81");

    /// <summary>
    /// Built from F_FEMEAS_RECRIA and M_MACHOS_RECRIA, which must stay declared above it. Static
    /// fields initialize in text order, so moving this array higher would fill it with Guid.Empty.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid[] CATEGORIAS_APOS_DESMAME = [F_FEMEAS_RECRIA, M_MACHOS_RECRIA];
}
