/*
 * Goal update body with exactly MetaRequest's members.
 */
using SolvoRa.Application.Requests.Meta;

namespace SolvoRa.Application.Dtos.Meta;

public class UpdateMetaDto : MetaRequest
{
}
