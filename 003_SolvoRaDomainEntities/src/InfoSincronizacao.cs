/*
 * Entity storing, per user Guid, a success flag, log text and start and end DateTimes, on top of
 * EntityBase's fields.
 */
using SolvoRa.Domain.Entities;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities;

public class InfoSincronizacao : EntityBase
{
    public Guid UserId { get; set; }

    public bool Success { get; set; }
    public string Log { get; set; } = null!;

    public DateTime DataInicioSincronizacao { get; set; }
    public DateTime DataFimSincronizacao { get; set; }
}
