namespace SolvoRa.WebAPI.Responses;

/// <summary>
/// Responses shared by the controllers that report a save.
/// </summary>
internal static class CommonMessages
{
    public static Response INSERT_SUCCESS => new Response(1, "O registro foi salvo com sucesso!");
}
