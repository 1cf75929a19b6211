/*
 * Labor types numbered from 1: Familiar 1, Contratada 2, Fixa 3.
 */
namespace SolvoRa.Domain.Enumerators;

public enum TipoMdoEnum
{
    Familiar = 1,
    Contratada,
    Fixa
}
