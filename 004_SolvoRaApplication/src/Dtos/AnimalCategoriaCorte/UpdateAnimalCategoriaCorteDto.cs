/*
 * Same JSON shape as CreateAnimalCategoriaCorteDto, so one payload serves both.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.AnimalCategoriaCorte;

public class UpdateAnimalCategoriaCorteDto : CreateAnimalCategoriaCorteDto
{
    // Todos campos dos pais
}
