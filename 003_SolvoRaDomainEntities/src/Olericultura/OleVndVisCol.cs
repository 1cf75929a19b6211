/*
 * A join row that links one OleVenda to one VisitaColuna by required Guids, each with an unmapped
 * int twin. Both navigations are nullable and stay null until loaded.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Common;

namespace SolvoRa.Domain.Entities.Olericultura;

public partial class OleVndVisCol: EntityBase
{
    public int? CodOleVndVisCol { get; set; }

    public Guid CodVisitaColuna { get; set; }

    [NotMapped]
    public int CodVisitaColunaInt { get; set; }
    
    public Guid CodOleVenda { get; set; }

    [NotMapped]
    public int CodOleVendaInt { get; set; }

    public virtual OleVenda? CodVendaNavigation { get; set; }

    public virtual VisitaColuna? CodVisitaColunaNavigation { get; set; }
}
