/*
 * Lookup row with a nullable int key, a free-text Tipo and a name, declaring no relations.
 */
namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    public class CorteTipoMovimento : EntityBase
    {
        public CorteTipoMovimento()
        {
        }


        // PROPS

        public int? CodCorteTipoMovimento { get; set; }
        public string Tipo { get; set; }
        public string NmCorteTipoMovimento { get; set; }
    }
}
