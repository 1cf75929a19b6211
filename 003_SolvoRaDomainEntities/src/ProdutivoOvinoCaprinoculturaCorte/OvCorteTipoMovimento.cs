/*
 * Plain lookup entity with a code, a Tipo string and a name, and no relations.
 */
namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte
{
    public class OvCorteTipoMovimento : EntityBase
    {
        public int? CodOvCorteTipoMovimento { get; set; }
        public string? Tipo { get; set; }
        public string? NmTipoMovimento { get; set; }
    }
}
