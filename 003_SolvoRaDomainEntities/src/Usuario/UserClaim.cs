/*
 * Claim row with an int Id, a type/value string pair, and its owning Usuario via UserId.
 */
using System;

namespace SolvoRa.Domain.Entities.Usuario;

public class UserClaim
{
    public int Id { get; set; }

    public Guid UserId { get; set; }

    public string ClaimType { get; set; } = null!;

    public string ClaimValue { get; set; } = null!;

    public virtual Usuario User { get; set; } = null!;
}
