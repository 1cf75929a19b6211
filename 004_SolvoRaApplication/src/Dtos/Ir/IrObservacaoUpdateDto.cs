/*
 * Adds nothing, so an update takes the same fields as a create.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;
using Microsoft.AspNetCore.Mvc;

namespace SolvoRa.Application.Dtos.Ir;

public class IrObservacaoUpdateDto : IrObservacaoCreateDto
{
}
