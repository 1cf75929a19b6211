/*
 * Crop status values: PLANEJADA 1, ABERTA 2, COLHIDA 3; 0 names none.
 */
namespace SolvoRa.Domain.Enumerators;

public enum GardatixStatusCulturaEnum
{
    PLANEJADA = 1,
    ABERTA,
    COLHIDA
}
