/*
 * A recommendation status row with a required description and the FipRecomendacao rows that use
 * it.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Fip;

public class FipStatusRecomendacao : EntityBase
{
    public int? CodFipStatusRecomendacao { get; set; }
    /// <summary>
    /// These static fields hold four fixed status ids, parsed once when the type initializes. A
    /// malformed literal would surface as a TypeInitializationException on first use of the class.
    /// </summary>
    [NotMapped] public static Guid ABERTO = Guid.Parse("1a760b77-8ee4-4905-bab5-02542a62cd60");
    [NotMapped] public static Guid ANDAMENTO = Guid.Parse("62e4d107-da0e-4844-9e27-33b9138ba3ba");
    [NotMapped] public static Guid CONCLUIDA = Guid.Parse("82bb8823-4a95-4bcf-9362-5f922e3e65e0");
    [NotMapped] public static Guid CANCELADA = Guid.Parse("9eafdc4f-26ce-48ee-bced-b5acf122ce59");
    public string DscStatus { get; set; } = null!;

    //Filho
    public virtual ICollection<FipRecomendacao> FipRecomendacaos { get; set; } = new List<FipRecomendacao>();
}
