/*
 * Abstract base for DataBase, InfoSincronizacao, Usuario, Usuario1 and UsuarioCategoria: a Guid
 * RowId, creation/change/sync/deletion dates with user Guids, and an Ativo flag; only the creation
 * pair is non-nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities
{
    public abstract class EntityBase
    {
        public Guid RowId { get; set; }
        public DateTime DatInclusao { get; set; }
        public DateTime? DatAlteracao { get; set; }
        public DateTime? DatSincronizacao { get; set; }
        public DateTime? DatExclusao { get; set; }
        public Guid CodUsuarioInclusao { get; set; }
        public Guid? CodUsuarioAlteracao { get; set; }
        public Guid? CodUsuarioExclusao { get; set; }
        public bool Ativo { get; set; }

    }
}
