/*
 * Control method kinds numbered from 1, so a default value of 0 matches no member.
 */
namespace SolvoRa.Domain.Enumerators;

public enum FrutTipoControleEnum
{
    Fisico = 1,
    Quimico,
    Biologico,
    Mecanico
}
