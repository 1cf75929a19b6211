/*
 * Numbered from 1, with Mecanico as 1, whereas FrutTipoControleEnum gives it 4.
 */
namespace SolvoRa.Domain.Enumerators;

public enum TipoControleEnum
{
    Mecanico = 1,
    Quimico,
    Biologico
}
