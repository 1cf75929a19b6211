/*
 * Empty category class with no fields of its own.
 */
namespace SolvoRa.Application.Dtos.AnimalCategoriaCorte;

public class AnimalCategoriaCorteDto
{
}
