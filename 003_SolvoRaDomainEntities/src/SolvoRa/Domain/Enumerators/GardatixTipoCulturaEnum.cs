/*
 * Crop type values: GRAO 1, PLANTA_INTEIRA 2, PLUMA 3; 0 names none.
 */
namespace SolvoRa.Domain.Enumerators;

public enum GardatixTipoCulturaEnum
{
    GRAO = 1,
    PLANTA_INTEIRA,
    PLUMA
}
