/*
 * An OleHortalica belongs to one OleTipoHortalica through a required Guid, which has an unmapped
 * int twin. It owns its allowed units through OleHorUndMedida rows, and OleVenda rows point back
 * to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Olericultura;

public partial class OleHortalica: EntityBase
{
    public int? CodOleHortalica { get; set; }

    public string NmHortalica { get; set; } = null!;

    public Guid CodOleTipoHortalica { get; set; }

    [NotMapped]
    public int CodOleTipoHortalicaInt { get; set; }

    public virtual OleTipoHortalica? CodTipoHortalicaNavigation { get; set; }
    
    public virtual ICollection<OleHorUndMedida> OleHorUndMedida { get; set; } = new List<OleHorUndMedida>();

    public virtual ICollection<OleVenda> OleVenda { get; set; } = new List<OleVenda>();
}
