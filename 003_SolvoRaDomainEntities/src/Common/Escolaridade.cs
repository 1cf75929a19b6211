/*
 * An education entry that links one user to one academic formation. It records the course, the
 * institution, NumCh and whether the course was completed. Both foreign keys are required Guids.
 * The int copies are excluded from persistence.
 */
using SolvoRa.Domain.Entities.Usuario;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Common;

public class Escolaridade : EntityBase
{
    public bool? FlgConcluido { get; set; }

    public DateTime? DatTermino { get; set; }

    public Guid CodFormacaoAcademica { get; set; }

    public Guid CodUsuario { get; set; }

    public int? CodEscolaridade { get; set; }

    public int? NumCh { get; set; }

    public string? DscCurso { get; set; }

    public string? DscIntituicao { get; set; }

    [NotMapped]
    public int CodFormacaoAcademicaInt { get; set; }
    [NotMapped]
    public int CodUsuarioInt { get; set; }

    public virtual FormacaoAcademica CodFormacaoAcademicaNavigation { get; set; } = null!;

    public virtual Usuario.Usuario CodUsuarioNavigation { get; set; } = null!;
}
