using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.PisciSistemaProd;

/// <summary>
/// Carries only what RequestBase defines.
/// </summary>
public class CreatePisciSistemaProdDto : RequestBase
{
}
