/*
 * Marital status record; with no name attributes, its JSON keys follow the serializer's configured
 * naming policy.
 */
#nullable disable

namespace SolvoRa.Application.Dtos;

public class EstadoCivilDto: BaseDto
{
    #region Propriedades

    public int? COD_ESTADO_CIVIL
    {
        get; set;
    }
    public string DSC_ESTADO_CIVIL
    {
        get; set;
    }
    #endregion
}
