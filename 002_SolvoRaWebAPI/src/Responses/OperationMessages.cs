namespace SolvoRa.WebAPI.Responses;

/// <summary>
/// Messages the controllers put in Response on success.
/// </summary>
public static class OperationMessages
{
    public const string SuccessMessage = "OK!";
    public const string AddSuccessMessage = "O registro foi salvo com sucesso!";
    public const string DeleteSuccessMessage = "O registro foi excluído com sucesso!";
}
