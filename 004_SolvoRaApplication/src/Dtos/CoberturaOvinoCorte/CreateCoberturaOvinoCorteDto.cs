/*
 * Adds no members, so a create request binds only what RequestBase declares.
 */
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.CoberturaOvinoCorte;

public class CreateCoberturaOvinoCorteDto:RequestBase
{
}
