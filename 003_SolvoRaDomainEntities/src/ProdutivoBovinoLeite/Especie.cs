/*
 * Lookup of species by description. Animal, CorteAnimalServico and OvCorteAnimalServico records
 * refer back to it, and each of those collections starts as an empty list.
 */
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public class Especie : EntityBase
{
    public int? CodEspecie { get; set; }

    public string DscEspecie { get; set; }

    public virtual ICollection<Animal> Animals { get; set; } = new List<Animal>();

    public virtual ICollection<CorteAnimalServico> CorteAnimalServicos { get; set; } = new List<CorteAnimalServico>();

    public virtual ICollection<OvCorteAnimalServico> OvCorteAnimalServicos { get; set; } = new List<OvCorteAnimalServico>();
}
