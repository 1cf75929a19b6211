/*
 * Regional with state abbreviation and name, serialized under the default naming policy.
 */
namespace SolvoRa.Application.Dtos.Endereco
{
    public class RegionalDto : BaseReturnDto
    {
        public int? CodRegional { get; set; }
        public String SiglaUf { get; set; }
        public String NmUf { get; set; }
    }
}
