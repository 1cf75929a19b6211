/*
 * Stamps audit columns on tracked entities as EF Core is about to save them, using the time and
 * user id captured when the interceptor is constructed. Each save walks the change tracker and, by
 * entry state, writes whichever audit properties the entity's model defines: added entries get
 * creation and change stamps, modified ones get change stamps, deleted ones get deletion stamps.
 * The async and sync overrides repeat this logic, except that only the async one re-reads and
 * writes back existing DatExclusao and CodUsuarioExclusao values on added and modified entries.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using SolvoRa.Application.Interfaces.Services;

namespace SolvoRa.Infrastructure.Data.Interceptors
{
    /// <summary>
    /// Atualiza campos de auditoria DatInclusao, DatAlteracao, CodUsuarioInclusao e
    /// CodUsuarioAlteracao automaticamente antes de cada SaveChanges.
    /// </summary>
    public class BeforeSaveInterceptor : SaveChangesInterceptor
    {
        /// <summary>
        /// Captured once in local time, not UTC, so every entity saved through one instance, across
        /// any number of SaveChanges calls, gets the same timestamp.
        /// </summary>
        private readonly DateTime _dateTimeNow;
        private readonly Guid _userId;

        /// <summary>
        /// One interceptor a request (it is registered scoped): the stamps are the request's time
        /// and its logged-in user, or Guid.Empty when nobody is logged in.
        /// </summary>
        public BeforeSaveInterceptor(ICurrentUserService currentUserService)
        {
            _dateTimeNow = DateTime.Now;
            _userId = currentUserService.UserId;
        }

        public override ValueTask<InterceptionResult<int>> SavingChangesAsync(
            DbContextEventData eventData,
            InterceptionResult<int> result,
            CancellationToken cancellationToken = default)
        {
            var dbContext = eventData.Context;

            if (dbContext is not null)
            {
                // Every tracked entry is visited whatever its type; properties are matched by
                // name, so an entity lacking an audit column is passed over for that column.
                foreach (var entry in dbContext.ChangeTracker.Entries())
                {
                    switch (entry.State)
                    {
                        case EntityState.Added:
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "DatInclusao"))
                            {
                                // Só sobrescreve se o valor atual não foi definido (MinValue)
                                var current = entry.CurrentValues["DatInclusao"]?.ToString();
                                // A null DatInclusao gives a null string, TryParse fails and the
                                // value stays null; a preset date parses to a non-default value
                                // and is kept.
                                if (DateTime.TryParse(current, out var parsedDate) && parsedDate == default)
                                {
                                    entry.CurrentValues["DatInclusao"] = _dateTimeNow;
                                }
                            }
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "DatAlteracao"))
                            {
                                // On insert the change stamp is always the save time, so a new row
                                // without a preset DatInclusao shows equal inclusion and change
                                // times.
                                entry.CurrentValues["DatAlteracao"] = _dateTimeNow;
                            }
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "CodUsuarioInclusao"))
                            {
                                // Unlike DatInclusao, the creating user is overwritten even when
                                // already set.
                                entry.CurrentValues["CodUsuarioInclusao"] = _userId;
                            }
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "CodUsuarioAlteracao"))
                            {
                                entry.CurrentValues["CodUsuarioAlteracao"] = _userId;
                            }
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "DatExclusao"))
                            {
                                // A non-null value is cast and written back unchanged; the cast
                                // throws InvalidCastException if the stored value is not a
                                // DateTime, and null is left as is.
                                var rawDatExclusao = entry.CurrentValues["DatExclusao"];
                                if (rawDatExclusao != null)
                                    entry.CurrentValues["DatExclusao"] = (DateTime?)rawDatExclusao;
                            }
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "CodUsuarioExclusao"))
                            {
                                // Same pass for the deleting user: a non-null value must be a Guid
                                // for the cast to succeed.
                                var rawCodUsuarioExclusao = entry.CurrentValues["CodUsuarioExclusao"];
                                if (rawCodUsuarioExclusao != null)
                                    entry.CurrentValues["CodUsuarioExclusao"] = (Guid?)rawCodUsuarioExclusao;
                            }
                            break;

                        // Updates touch only the change stamps; the creation fields keep whatever
                        // the entity carries.
                        case EntityState.Modified:
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "DatAlteracao"))
                            {
                                entry.CurrentValues["DatAlteracao"] = _dateTimeNow;
                            }
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "CodUsuarioAlteracao"))
                            {
                                entry.CurrentValues["CodUsuarioAlteracao"] = _userId;
                            }
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "DatExclusao"))
                            {
                                var rawDatExclusao = entry.CurrentValues["DatExclusao"];
                                if (rawDatExclusao != null)
                                    entry.CurrentValues["DatExclusao"] = (DateTime?)rawDatExclusao;
                            }
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "CodUsuarioExclusao"))
                            {
                                var rawCodUsuarioExclusao = entry.CurrentValues["CodUsuarioExclusao"];
                                if (rawCodUsuarioExclusao != null)
                                    entry.CurrentValues["CodUsuarioExclusao"] = (Guid?)rawCodUsuarioExclusao;
                            }
                            break;

                        // Deleted entries get the deletion time and user; the entry's state is not
                        // changed here.
                        case EntityState.Deleted:
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "DatExclusao"))
                            {
                                entry.CurrentValues["DatExclusao"] = _dateTimeNow;
                            }
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "CodUsuarioExclusao"))
                            {
                                entry.CurrentValues["CodUsuarioExclusao"] = _userId;
                            }
                            break;
                    }
                }
            }

            // The stamping runs synchronously and the incoming result is passed on, so this
            // interceptor does not suppress or replace the save.
            return base.SavingChangesAsync(eventData, result, cancellationToken);
        }

        /// <summary>
        /// Synchronous counterpart called by SaveChanges, stamping the same creation, change and
        /// deletion fields by state.
        /// </summary>
        public override InterceptionResult<int> SavingChanges(
            DbContextEventData eventData,
            InterceptionResult<int> result)
        {
            var dbContext = eventData.Context;

            if (dbContext is not null)
            {
                foreach (var entry in dbContext.ChangeTracker.Entries())
                {
                    switch (entry.State)
                    {
                        case EntityState.Added:
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "DatInclusao"))
                            {
                                // Same default-date test as the async path: only a DatInclusao
                                // that round-trips to the default date is replaced.
                                var current = entry.CurrentValues["DatInclusao"]?.ToString();
                                if (DateTime.TryParse(current, out var parsedDate) && parsedDate == default)
                                {
                                    entry.CurrentValues["DatInclusao"] = _dateTimeNow;
                                }
                            }
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "DatAlteracao"))
                            {
                                entry.CurrentValues["DatAlteracao"] = _dateTimeNow;
                            }
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "CodUsuarioInclusao"))
                            {
                                entry.CurrentValues["CodUsuarioInclusao"] = _userId;
                            }
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "CodUsuarioAlteracao"))
                            {
                                entry.CurrentValues["CodUsuarioAlteracao"] = _userId;
                            }
                            break;

                        case EntityState.Modified:
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "DatAlteracao"))
                            {
                                entry.CurrentValues["DatAlteracao"] = _dateTimeNow;
                            }
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "CodUsuarioAlteracao"))
                            {
                                entry.CurrentValues["CodUsuarioAlteracao"] = _userId;
                            }
                            break;

                        case EntityState.Deleted:
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "DatExclusao"))
                            {
                                entry.CurrentValues["DatExclusao"] = _dateTimeNow;
                            }
                            if (entry.CurrentValues.Properties.Any(p => p.Name == "CodUsuarioExclusao"))
                            {
                                entry.CurrentValues["CodUsuarioExclusao"] = _userId;
                            }
                            break;
                    }
                }
            }

            // Passes the incoming result on, letting the save go ahead.
            return base.SavingChanges(eventData, result);
        }
    }
}
