/*
 * Has exactly CreateCoberturaDto's shape; only the type name differs.
 */
namespace SolvoRa.Application.Dtos.Animal;
public class DesfazerCoberturaDto : CreateCoberturaDto
{

}
