/*
 * Deactivation reason record over the BaseDto audit fields; keys follow the serializer's naming
 * policy.
 */
#nullable disable

namespace SolvoRa.Application.Dtos;

public class MotivoDesativacaoDto : BaseDto
{
    #region Propriedades

    public int? COD_MOTIVO_DESATIVACAO
    {
        get; set;
    }
    public string DSC_MOTIVO
    {
        get; set;
    }
    #endregion
}
