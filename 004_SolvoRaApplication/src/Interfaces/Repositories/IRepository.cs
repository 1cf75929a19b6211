/*
 * Defines the generic data-access contract for EntityBase-derived entities over Entity Framework
 * Core: it exposes the DbSet and DbContext, reads by id or by query with or without navigation
 * properties, runs raw SQL, adds and updates in batches and persists through SaveAsync. It also
 * carries helpers for KML extraction, new code generation per column and property-technician
 * lookups.
 */
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Repositories
{
    public interface IRepository<T> where T : EntityBase
    {
        DbSet<T> Entity { get; }

        DbContext Context { get; }

        string ConnectionString { get; }

        Task DbInitializer(string nameUserDB);

        Task<List<T>> GetAll();

        Task<T?> GetById(Guid id);

        Task<List<T>> GetAllComNavigations();

        Task<T?> GetByIdComNavigations(Guid id);

        Task<List<T>> GetByQuery(string query);

        /// <summary>
        /// Parameters travel as SqlParameter values beside the query text, and T1 is constrained
        /// only to classes, so results need not be entity types.
        /// </summary>
        Task<List<T1>> RawSqlQueryAsync<T1>(string query, SqlParameter[] parametros) where T1 : class;

        void Update(T entity);

        Task AddRange(IEnumerable<T> entities);

        Task UpdateRange(IEnumerable<T> entities);

        Task SaveAsync();

        List<string> ExtrairKml(byte[] arquivo, out List<string> erros);

        Task<int> GetNewCod(string columnName, string tableName, DbTransaction? dbTransaction = null);

        Task<PropriedadeTecnico?> GetPropriedadeTecnico(Guid id);

        Task<Guid> GetPropriedadeTecnicoId(Guid id);

        Task<Guid> GetIdPropriedadeTecnicoByIdIdentityUser(Guid idIdentityUser);

        IQueryable<Coluna> GetQueryableColunasByPropriedadeItem(Guid codPropriedade, Guid codItem);

        Task<bool> Delete(Guid id, Guid userId);

        /// <summary>
        /// Generic over both request and entity types, each constrained only to be a class.
        /// </summary>
        Task<bool> Update_Create_Delete<TRequest, TEntity>(TRequest request)
            where TRequest : class
            where TEntity : class;
    }
}
