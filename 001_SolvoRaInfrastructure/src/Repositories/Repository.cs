/*
 * Generic EF Core repository for entities derived from EntityBase, bound to one SolvoRaDbContext
 * whose Set<T> is captured when the repository is built. Reads include every navigation the model
 * declares for T, and the list reads drop rows whose DatExclusao is set. Deletes are soft: they
 * set Ativo, CodUsuarioExclusao and DatExclusao. Update_Create_Delete maps a request DTO onto an
 * entity by property name inside one transaction, sends DTO-typed collections and references
 * through ProcessDtoCollection/ProcessCollection and ProcessDtoReference/ProcessReference, and
 * stamps audit columns through AtualizarCamposAuditoria and SetPropertyValue. Helpers also run raw
 * SQL, compute the next code as MAX+1 and read KML text from KML or KMZ bytes.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;
using SolvoRa.Infrastructure.Data.Contexts;
using SolvoRa.Infrastructure.Data.Factories;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Reflection;
using System.Runtime.CompilerServices;

using System.Data.Common;

namespace SolvoRa.Infrastructure.Repositories;

/// <summary>
/// The EntityBase constraint is what lets the queries below filter on RowId and DatExclusao without
/// reflection.
/// </summary>
public class Repository<T> : IRepository<T> where T : EntityBase
{
    /// <summary>
    /// Entity is taken once from the context passed in and is not refreshed if the Context property
    /// is later reassigned.
    /// </summary>
    public Repository(SolvoRaDbContext context)
    {
        Context = context;
        Entity = context.Set<T>();
    }
    public DbContext Context { get; set; } = null!;
    public DbSet<T> Entity { get; }
    /// <summary>
    /// Throws InvalidOperationException when the context has no connection string configured.
    /// </summary>
    public string ConnectionString => Context.Database.GetConnectionString() ?? throw new InvalidOperationException("Connection string not found.");

    /// <summary>
    /// The query text becomes the format of a FormattableString with no arguments, so EF sends it
    /// without parameters. Rows are mapped to BaseReturnDto and are not tracked.
    /// </summary>
    public async Task<List<BaseReturnDto>> GetByQuery(string query, BaseReturnDto obj)
    {
        return await Context.Database
            .SqlQuery<BaseReturnDto>(FormattableStringFactory.Create(query))
            .AsNoTracking()
            .ToListAsync();
    }
    /// <summary>
    /// Points this context at the database chosen for the given user name, then brings its schema
    /// up to date. Every later call through this repository uses that database.
    /// </summary>
    public async Task DbInitializer(string nameUserDB)
    {
        try
        {
            // On the SQLite stand-in the tenant name fills the program's own connection string.
            SolvoRaDbContextFactory.CreateDbContextOptionsBuilder(out var optionsBuilder, out var connString, nameUserDB, Context.Database.IsSqlite() ? Context.Database.GetConnectionString() : null);
            // This must come before the schema step, because EnsureCreatedAsync and the migration
            // calls act on the context's current connection string.
            Context.Database.SetConnectionString(connString);

            try
            {
                // Parsing fails for strings that are not in SQL Server format. The empty catch
                // keeps this diagnostic line from aborting initialization.
                var csBuilder = new SqlConnectionStringBuilder(connString);
                // Diagnostic: log nome solicitado e detalhes do connection string
                Console.WriteLine($"[DIAG] DbInitializer: nameUserDB='{nameUserDB}' DataSource='{csBuilder.DataSource}' InitialCatalog='{csBuilder.InitialCatalog}'");
            }
            catch { }

            // The SQLite stand-in has no migrations: its schema is created from the model.
            if (Context.Database.IsSqlite())
                await Context.Database.EnsureCreatedAsync();
            else if ((await Context.Database.GetPendingMigrationsAsync()).Any())
                await Context.Database.MigrateAsync();
        }
        catch (Exception ex)
        {
            // Any failure in building the connection string, creating the schema or migrating is
            // logged with the full exception text. It is then rethrown wrapped, with the original
            // as InnerException.
            Console.WriteLine($"[DIAG] Erro RAIZ em Repository - DbInitializer (nameUserDB='{nameUserDB}'): {ex}");
            throw new Exception("Erro em Repository - DbInitializer", ex);
        }
    }

    /// <summary>
    /// Builds one query that eagerly loads each navigation of T one level deep, then returns only
    /// rows with no DatExclusao. The results are untracked, so edits to them are not saved unless
    /// they are reattached, for example through Update.
    /// </summary>
    public async Task<List<T>> GetAll()
    {
        try
        {
            IQueryable<T> query = Entity.AsQueryable();

            // If T is not mapped in the model, FindEntityType returns null and this line throws.
            foreach (var navegacao in Context.Model.FindEntityType(typeof(T)).GetNavigations().Select(n => n.Name))
            {
                query = query.Include(navegacao);
            }

            return await query.AsNoTracking().Where(x => x.DatExclusao == null).ToListAsync();
        }
        catch (Exception)
        {
            // A bare throw rethrows the same exception with its original stack trace.
            throw;
        }
    }
    /// <summary>
    /// Unlike GetAll, this does not filter on DatExclusao, so a soft-deleted row is still returned
    /// by its RowId. Returns null when no row matches.
    /// </summary>
    public async Task<T> GetById(Guid id)
    {
        try
        {
            IQueryable<T> query = Entity.AsQueryable();

            foreach (var navegacao in Context.Model.FindEntityType(typeof(T)).GetNavigations().Select(n => n.Name))
            {
                query = query.Include(navegacao);
            }

            return await query.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == id);
        }
        catch (Exception)
        {
            throw;
        }
    }
    /// <summary>
    /// Same include-all-navigations lookup by RowId as GetById, without the try/catch. Soft-deleted
    /// rows are returned as well.
    /// </summary>
    public async Task<T> GetByIdComNavigations(Guid id)
    {
        IQueryable<T> query = Entity.AsQueryable();

        foreach (var navegacao in Context.Model.FindEntityType(typeof(T)).GetNavigations().Select(n => n.Name))
        {
            query = query.Include(navegacao);
        }

        return await query.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == id);
    }
    /// <summary>
    /// Same query as GetAll without the try/catch: all navigations are included and rows with
    /// DatExclusao set are dropped.
    /// </summary>
    public async Task<List<T>> GetAllComNavigations()
    {
        IQueryable<T> query = Entity.AsQueryable();

        foreach (var navegacao in Context.Model.FindEntityType(typeof(T)).GetNavigations().Select(n => n.Name))
        {
            query = query.Include(navegacao);
        }

        return await query.AsNoTracking().Where(x => x.DatExclusao == null).ToListAsync();
    }
    /// <summary>
    /// The SQL runs against T's DbSet, so it must return columns that map onto T.
    /// </summary>
    public async Task<List<T>> GetByQuery(string query)
    {
        return await Entity.FromSql(FormattableStringFactory.Create(query))
            .AsNoTracking()
            .ToListAsync();
    }
    /// <summary>
    /// SqlQueryRaw sends parametros as real DbParameters for the placeholders named in query. T1
    /// does not have to be an entity type in the model.
    /// </summary>
    public async Task<List<T1>> RawSqlQueryAsync<T1>(string query, SqlParameter[] parametros) where T1 : class
    {
        return await Context.Database
            .SqlQueryRaw<T1>(query, parametros)
            .AsNoTracking()
            .ToListAsync();
    }
    /// <summary>
    /// Only marks the entity, and the graph reachable from it, as Modified. Nothing is written
    /// until SaveAsync or another saving method runs.
    /// </summary>
    public void Update(T entity)
    {
        Entity.Update(entity);
    }
    /// <summary>
    /// AddRange and UpdateRange save at once, which also flushes any other pending changes in the
    /// shared context, such as those left by Update.
    /// </summary>
    public async Task AddRange(IEnumerable<T> entities)
    {
        await Entity.AddRangeAsync(entities);
        await Context.SaveChangesAsync();
    }
    public async Task UpdateRange(IEnumerable<T> entities)
    {
        Entity.UpdateRange(entities);
        await Context.SaveChangesAsync();
    }
    public async Task SaveAsync()
    {
        await Context.SaveChangesAsync();
    }
    /// <summary>
    /// Returns KML texts and collects problems in erros instead of throwing. For a KMZ, every .kml
    /// entry is read, so the list may hold several texts. Otherwise the whole buffer is decoded as
    /// UTF-8 and becomes the single element.
    /// </summary>
    public List<string> ExtrairKml(byte[] arquivo, out List<string> erros)
    {
        erros = new List<string>();
        var resultado = new List<string>();
        try
        {
            using (var ms = new MemoryStream(arquivo))
            {
                string conteudoKmlText = null;
                // A buffer of 4 bytes or fewer never counts as KMZ and is decoded as text.
                if (IsKmz(arquivo))
                {
                    // Is KMZ
                    using (var zipArchive = new ZipArchive(ms, ZipArchiveMode.Read))
                    {
                        // Entries in any folder match, because only the extension of FullName is
                        // checked, and the check ignores case, so ".KML" also counts.
                        foreach (var entry in zipArchive.Entries)
                        {
                            if (Path.GetExtension(entry.FullName).Equals(".kml", StringComparison.InvariantCultureIgnoreCase))
                            {
                                using var stream = entry.Open();
                                using var reader = new StreamReader(stream);
                                conteudoKmlText = reader.ReadToEnd();
                                resultado.Add(conteudoKmlText); // Adiciona o conteúdo do KML à lista
                            }
                        }
                        // A KMZ with no .kml entry yields an empty list plus one error message.
                        if(resultado.Count == 0)
                        {
                            erros.Add("Nenhum arquivo .kml encontrado dentro do arquivo .kmz.");
                        }
                    }
                }
                else
                {
                    // Is KML
                    var conteudoKml = Encoding.UTF8.GetString(arquivo);
                    resultado.Add(conteudoKml); // Adiciona o conteúdo do KML à lista
                }
            }
        }
        catch (Exception ex)
        {
            // A damaged archive ends up here. Texts read before the failure stay in resultado, so
            // the caller can get partial results together with an error.
            erros.Add("Erro ao extrair KML: " + ex.Message);
        }
        return resultado;
    }

    /// <summary>
    /// Only the length and the first two bytes are checked. If a buffer passes the check but is not
    /// a readable archive, the failure surfaces in ExtrairKml's catch.
    /// </summary>
    private bool IsKmz(byte[] arquivo)
    {
        return arquivo.Length > 4 && arquivo[0] == 0x50 && arquivo[1] == 0x4B;
    }

    /// <summary>
    /// Returns the current maximum of the column plus one. COALESCE turns an empty table into 0, so
    /// the first code is 1; a maximum of 41 gives 42. Passing dbTransaction enlists the command in
    /// the caller's transaction, which providers such as SqlClient require on a connection with an
    /// open local transaction.
    /// </summary>
    public async Task<int> GetNewCod(string columnName, string tableName, DbTransaction? dbTransaction = null)
    {
        var conn = Context.Database.GetDbConnection();
        var command = conn.CreateCommand();
        try
        {
            if (dbTransaction != null)
            {
                command.Transaction = dbTransaction;
            }
            // Both names are wrapped in brackets with any closing bracket doubled, so a name
            // containing "]" stays one identifier.
            command.CommandText = $"SELECT COALESCE(MAX([{columnName?.Replace("]", "]]")}]), 0) FROM [{tableName?.Replace("]", "]]")}]";

            // The connection is opened only when it is closed, and it is left open afterwards for
            // the context to manage.
            if (conn.State != System.Data.ConnectionState.Open)
                await conn.OpenAsync();
            // The scalar must convert to Int32. A maximum outside int range or a non-numeric
            // column makes Convert throw.
            var newId = Convert.ToInt32(await command.ExecuteScalarAsync());
            return newId + 1;
        }
        finally
        {
            // Only the command is disposed. The connection belongs to the context.
            if (command is not null)
                await command.DisposeAsync();
        }
    }

    /// <summary>
    /// Loads one PropriedadeTecnico by its RowId, untracked, with its property and activity
    /// navigations. Returns null when none matches.
    /// </summary>
    public async Task<PropriedadeTecnico> GetPropriedadeTecnico(Guid id)
    {
        return await Context.Set<PropriedadeTecnico>().Include(p => p.CodPropriedadeNavigation).Include(p => p.CodAtividadeNavigation).AsNoTracking().Where(w => w.RowId == id).FirstOrDefaultAsync();
    }
    /// <summary>
    /// Returns Guid.Empty both when no PropriedadeTecnico matches and when its CodPropriedade is
    /// null, so callers cannot tell those cases apart.
    /// </summary>
    public async Task<Guid> GetPropriedadeTecnicoId(Guid id)
    {
        var propriedadeTecnico = await GetPropriedadeTecnico(id);

        if (propriedadeTecnico == null)
        {
            return Guid.Empty;
        }

        return propriedadeTecnico.CodPropriedade ?? Guid.Empty;
    }
    /// <summary>
    /// Makes two lookups: the identity User by Id, then the Usuario with the same CodUsuario.
    /// Returns that Usuario's RowId, or Guid.Empty when either lookup finds nothing.
    /// </summary>
    public async Task<Guid> GetIdPropriedadeTecnicoByIdIdentityUser(Guid idIdentityUser)
    {
        var IdentityUser = await Context.Set<User>().AsNoTracking().FirstOrDefaultAsync(w => w.Id == idIdentityUser);

        // When IdentityUser is null the predicate is false for every row, so usuario is null and
        // the method returns Guid.Empty.
        Domain.Entities.Usuario.Usuario usuario = await Context.Set<Domain.Entities.Usuario.Usuario>().AsNoTracking().FirstOrDefaultAsync(w => IdentityUser != null && w.CodUsuario == IdentityUser.CodUsuario);

        if (usuario == null)
            return Guid.Empty;

        return usuario.RowId;
    }
    /// <summary>
    /// The PropriedadeTecnico query runs at once and synchronously. The returned Coluna query is
    /// deferred, so the caller composes and executes it.
    /// </summary>
    public IQueryable<Coluna> GetQueryableColunasByPropriedadeItem(Guid codPropriedade, Guid codItem)
    {
        // Tratamento para propriedades Agroindústria
        // As colunas QUANTIDADE_PRODUZIDA e QUANTIDADE_PERDIDA só são retornadas para propriedades Agroindústria
        PropriedadeTecnico propriedade = Context.Set<PropriedadeTecnico>()
            .Include(x => x.CodAtividadeNavigation)
            .AsNoTracking()
            .Where(w => w.CodPropriedade == codPropriedade && w.DatTermino == null).FirstOrDefault();

        // Only the first active link (DatTermino null) is used. With no active link, or no
        // activity on it, the property is treated as not agroindustry.
        var isAgroInds = false;

        if (propriedade != null && propriedade.CodAtividadeNavigation != null)
        {
            isAgroInds = propriedade.CodAtividadeNavigation.FlgAgroindustria.GetValueOrDefault();
        }

        // For example, when isAgroInds is false, a column whose CoColuna is "QUANTIDADE_PERDIDA"
        // is filtered out. When it is true, every non-deleted column of a subgroup containing
        // codItem is returned.
        var colunasAdicionais = new List<string>() { "QUANTIDADE_PRODUZIDA", "QUANTIDADE_PERDIDA" };

        IQueryable<Coluna> query =
            Context.Set<Coluna>()
            .Include(f => f.CodSubGrupoNavigation)
            .ThenInclude(x => x.Items)
            .AsNoTracking()
            .Where(f => f.CodSubGrupoNavigation != null
                        && f.CodSubGrupoNavigation.Items != null
                        && f.CodSubGrupoNavigation.Items.Any(w => w.RowId == codItem)
                        && f.DatExclusao == null
                        && ((!isAgroInds && !colunasAdicionais.Contains(f.CoColuna)) || isAgroInds)
            );

        return query;
    }
    /// <summary>
    /// Soft delete by RowId. It opens its own transaction only when none is active, so inside a
    /// caller's transaction it neither commits nor rolls back that transaction.
    /// </summary>
    public async Task<bool> Delete(Guid id, Guid userId)
    {
        using var transaction = Context.Database.CurrentTransaction == null
            ? await Context.Database.BeginTransactionAsync()
            : null;

        try
        {
            var dtExclusao = BrasiliaTime.Now;
            // The lookup is tracked so the changes below are saved. Already deleted rows are not
            // skipped, so deleting again overwrites DatExclusao and still returns true.
            var line = await Entity.FirstOrDefaultAsync(x => x.RowId == id);
            if (line == null) return false;

            line.Ativo = false;
            line.CodUsuarioExclusao = userId;
            line.DatExclusao = dtExclusao;

            Context.Update(line);
            // The save is synchronous. Under a caller's transaction the write becomes final only
            // when that transaction commits.
            Context.SaveChanges();

            if (transaction != null)
                await transaction.CommitAsync();
            return true;
        }
        catch (Exception ex)
        {
            if (transaction != null)
                await transaction.RollbackAsync();
            // The new exception carries only the message, not the original type, stack trace or
            // inner exception.
            throw new Exception(ex.Message);
        }
    }
    /// <summary>
    /// Decision path: if the request's ShouldDelete is true and it carries a key, the entity is
    /// soft deleted. Otherwise the entity is looked up by key and created when it is missing, or
    /// has its navigations loaded when found. Scalars are then copied, DTO relationships are
    /// synced, audit fields are stamped, and everything is saved in one transaction.
    /// </summary>
    public async Task<bool> Update_Create_Delete<TRequest, TEntity>(TRequest request)
        where TRequest : class
        where TEntity : class
    {
        if (request == null)
            throw new ArgumentNullException(nameof(request));

        // Extract common properties
        var userId = request.GetType().GetProperty("User")?.GetValue(request) is Guid u ? u : Guid.Empty;

        // Get entity metadata
        var entityType = Context.Model.FindEntityType(typeof(TEntity))
            ?? throw new InvalidOperationException($"Entity type {typeof(TEntity).Name} not found");

        // Only the first key property is used, so a composite key is handled as if it were its
        // first column.
        var primaryKey = entityType.FindPrimaryKey()
            ?? throw new InvalidOperationException($"Entity {typeof(TEntity).Name} has no primary key");
        var pkName = primaryKey.Properties[0].Name;

        // Extract ID
        var idProperty = request.GetType().GetProperty(pkName);
        // id is null when the request has no property named like the key or its value is not a
        // Guid, and that forces the create path.
        var id = idProperty?.GetValue(request) as Guid?;

        // This always begins a new transaction. EF throws if the context already has one, so
        // unlike Delete this method cannot run inside an outer transaction.
        using var transaction = await Context.Database.BeginTransactionAsync();

        try
        {

            // Handle deletion case
            var shouldDelete = request.GetType().GetProperty("ShouldDelete")?.GetValue(request) as bool?;
            // ShouldDelete without a key value falls through to the create path.
            if (shouldDelete == true && id.HasValue)
            {
                // DeleteEntity saves on its own, so the commit only finalizes that single soft
                // delete.
                var deleted = await DeleteEntity(typeof(TEntity), id.Value, userId);
                await transaction.CommitAsync();
                return deleted;
            }

            // FindAsync returns a tracked instance, soft-deleted or not.
            TEntity existingEntity = id.HasValue
                ? await Context.Set<TEntity>().FindAsync(id.Value)
                : null;

            // A key that matches no row also leads to create. The new entity then gets a fresh
            // RowId from AtualizarCamposAuditoria, so the request's key is not kept.
            bool isCreate = existingEntity == null;
            if (isCreate)
            {
                existingEntity = Activator.CreateInstance<TEntity>();
            }

            // If this is an update of an existing entity, ensure navigations are loaded
            if (!isCreate)
            {
                // Loading every navigation lets pass 2 compare against the current related rows.
                // Without it, an unloaded collection would look empty and every request item would
                // count as new.
                foreach (var navigation in entityType.GetNavigations())
                {
                    if (navigation.IsCollection)
                    {
                        await Context.Entry(existingEntity).Collection(navigation.Name).LoadAsync();
                    }
                    else
                    {
                        await Context.Entry(existingEntity).Reference(navigation.Name).LoadAsync();
                    }
                }
            }

            // Process properties in two passes
            var entityProperties = typeof(TEntity).GetProperties(
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
            var requestProperties = typeof(TRequest).GetProperties(
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy);

            // Pass 1: Process simple properties
            foreach (var entityProp in entityProperties.Where(p =>
                p.PropertyType.IsValueType || p.PropertyType == typeof(string)))
            {
                // Matching here is by exact, case-sensitive name, unlike pass 2. Key and audit
                // columns are copied too when the request has them, and a value of an incompatible
                // type throws and rolls back the transaction.
                var requestProp = requestProperties.FirstOrDefault(p => p.Name == entityProp.Name);
                if (requestProp != null)
                {
                    var value = requestProp.GetValue(request);
                    if (!Equals(entityProp.GetValue(existingEntity), value))
                    {
                        entityProp.SetValue(existingEntity, value);
                    }
                }
            }

            // Pass 2: Process relationship properties
            foreach (var requestProp in requestProperties)
            {
                // Only request properties typed as a BaseReturnDto, or as a generic collection of
                // them, are synced. The entity property is matched by name ignoring case.
                if (!IsValidRelationshipProperty(requestProp, out var isCollection))
                    continue;

                var entityProp = entityProperties.FirstOrDefault(p =>
                    string.Equals(p.Name, requestProp.Name, StringComparison.OrdinalIgnoreCase));

                if (entityProp == null) continue;

                var requestValue = requestProp.GetValue(request);

                if (isCollection)
                {
                    await ProcessDtoCollection(existingEntity, entityProp, requestValue, userId);
                }
                else
                {
                    await ProcessDtoReference(existingEntity, entityProp, requestValue, userId);
                }
            }

            // Stamping after mapping means audit columns copied from the request are overwritten.
            // On update the alteration fields are stamped even when no value changed.
            AtualizarCamposAuditoria(existingEntity, userId, !isCreate);

            if (isCreate)
            {
                Context.Set<TEntity>().Add(existingEntity);
            }
            else
            {
                // Update marks the tracked root as Modified, so every column is written, not just
                // the changed ones.
                Context.Set<TEntity>().Update(existingEntity);
            }

            await Context.SaveChangesAsync();
            await transaction.CommitAsync();
            return true;
        }
        catch (Exception ex)
        {
            // Any failure, including one inside DeleteEntity or the collection sync, undoes the
            // whole transaction and is rethrown with the original as InnerException.
            await transaction.RollbackAsync();
            throw new Exception($"Erro ao processar entidade: {ex.Message}", ex);
        }
    }

    /// <summary>
    /// Soft delete by reflection for any mapped type. Audit names missing on the type are skipped
    /// by SetPropertyValue. It saves at once, so when called during a sync it also flushes the
    /// parent's pending changes at that moment.
    /// </summary>
    private async Task<bool> DeleteEntity(Type type, Guid id, Guid userId)
    {
        var line = await Context.FindAsync(type, id);
        if (line == null) return false;

        var tipo = line.GetType();
        SetPropertyValue(tipo, line, "Ativo", false);
        SetPropertyValue(tipo, line, "CodUsuarioExclusao", userId);
        SetPropertyValue(tipo, line, "DatExclusao", BrasiliaTime.Now);

        Context.Update(line);
        await Context.SaveChangesAsync();
        return true;
    }

    /// <summary>
    /// The collection branch looks only at the first generic argument, so List&lt;SomeDto&gt;
    /// qualifies. An array has no generic arguments and falls to the single-reference check, which
    /// it also fails.
    /// </summary>
    private bool IsValidRelationshipProperty(PropertyInfo requestProp, out bool isCollection)
    {
        isCollection = false;

        if (typeof(IEnumerable).IsAssignableFrom(requestProp.PropertyType) &&
            requestProp.PropertyType != typeof(string))
        {
            var collectionItemType = requestProp.PropertyType.GetGenericArguments().FirstOrDefault();
            if (collectionItemType != null && typeof(BaseReturnDto).IsAssignableFrom(collectionItemType))
            {
                isCollection = true;
                return true;
            }
        }

        if (typeof(BaseReturnDto).IsAssignableFrom(requestProp.PropertyType))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// A null request collection means deleting every current item. Otherwise the collection is
    /// synced only when CheckCollectionChanges reports a difference.
    /// </summary>
    private async Task ProcessDtoCollection(object entity, PropertyInfo entityProp, object requestCollection, Guid userId)
    {
        if (requestCollection == null)
        {
            await ProcessCollection(entity, entityProp, null, userId);
            return;
        }

        var requestItems = ((IEnumerable)requestCollection).Cast<BaseReturnDto>().ToList();
        // Covariance lets a collection of any EntityBase subtype pass. Any other collection type
        // becomes an empty list here, so every request item then counts as a change.
        var entityItems = entityProp.GetValue(entity) as IEnumerable<EntityBase>;
        var entityItemsList = entityItems?.ToList() ?? new List<EntityBase>();

        if (CheckCollectionChanges(requestItems, entityItemsList))
        {
            await ProcessCollection(entity, entityProp, requestCollection, userId);
        }
    }

    /// <summary>
    /// For example, 2 request items against 3 current rows returns true at once. With equal counts,
    /// one request RowId missing from the current rows also returns true.
    /// </summary>
    private bool CheckCollectionChanges(List<BaseReturnDto> requestItems, List<EntityBase> entityItems)
    {
        if (requestItems.Count != entityItems.Count)
        {
            return true;
        }

        // ToDictionary throws when two current items share a RowId, such as several unsaved items
        // still holding Guid.Empty.
        var entityItemsDict = entityItems.ToDictionary(e => e.RowId);

        foreach (var dto in requestItems)
        {
            if (!entityItemsDict.TryGetValue(dto.RowId, out var entityItem))
            {
                return true;
            }

            if (HasAnyPropertyChanged(dto, entityItem))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// A null request reference clears the navigation. Otherwise the reference is processed when
    /// none is loaded or when HasAnyPropertyChanged reports a difference.
    /// </summary>
    private async Task ProcessDtoReference(object entity, PropertyInfo entityProp, object requestReference, Guid userId)
    {
        if (requestReference == null)
        {
            await ProcessReference(entity, entityProp, null, userId);
            return;
        }

        var dto = (BaseReturnDto)requestReference;
        var entityReference = entityProp.GetValue(entity) as EntityBase;

        if (entityReference == null || HasAnyPropertyChanged(dto, entityReference))
        {
            await ProcessReference(entity, entityProp, requestReference, userId);
        }
    }

    /// <summary>
    /// Returns true as soon as the RowIds or the runtime types differ, so the property-by-property
    /// comparison runs only when dto and entity are instances of the same class.
    /// </summary>
    private bool HasAnyPropertyChanged(BaseReturnDto dto, EntityBase entity)
    {
        if (dto.RowId != entity.RowId)
        {
            return true;
        }

        if (dto.GetType() != entity.GetType())
        {
            return true;
        }

        var dtoProperties = dto.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

        foreach (var prop in dtoProperties)
        {
            if (typeof(IEnumerable).IsAssignableFrom(prop.PropertyType) &&
                prop.PropertyType != typeof(string))
            {
                continue;
            }

            // Strings pass both checks. Other class-typed properties, such as navigations, are
            // skipped, so only value types and strings are compared.
            if (prop.PropertyType.IsClass && prop.PropertyType != typeof(string))
            {
                continue;
            }

            var dtoValue = prop.GetValue(dto);
            // A property the entity lacks reads as null, so any non-null DTO value for it counts
            // as a change.
            var entityValue = entity.GetType().GetProperty(prop.Name)?.GetValue(entity);

            if (!Equals(dtoValue, entityValue))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Has two modes: a null request soft deletes and removes every current item, and a non-null
    /// request deletes, adds and updates items by key.
    /// </summary>
    private async Task ProcessCollection(object parentEntity, PropertyInfo collectionProp, object requestCollection, Guid userId)
    {
        // Handle null collection request (delete all items)
        if (requestCollection == null)
        {
            // Only collections that implement IList are handled. A navigation typed as another
            // collection, such as a HashSet, returns here unchanged.
            if (!(collectionProp.GetValue(parentEntity) is IList entityColecao)) return;
            var collectionItemType = collectionProp.PropertyType.GenericTypeArguments[0];
            var primaryKeyEntityType = Context.Model.FindEntityType(collectionItemType)?.FindPrimaryKey();
            if (primaryKeyEntityType == null) return;
            var pkNameColecao = primaryKeyEntityType.Properties[0].Name;
            var primaryKeyPropriedade = collectionItemType.GetProperty(pkNameColecao);

            foreach (var item in entityColecao.Cast<object>().ToList())
            {
                // The key is unboxed as a Guid, so a key of any other type makes this throw.
                var itemId = (Guid)primaryKeyPropriedade?.GetValue(item);
                await DeleteEntity(collectionItemType, itemId, userId);
                entityColecao.Remove(item);
            }
            return;
        }

        // Handle 'addorUpdate' case
        var entityCollection = collectionProp.GetValue(parentEntity) as IList;
        // A null navigation is replaced by an empty List of the item type so new items have
        // somewhere to go.
        if (entityCollection == null)
        {
            var itemType = collectionProp.PropertyType.GenericTypeArguments[0];
            var listType = typeof(List<>).MakeGenericType(itemType);
            entityCollection = (IList)Activator.CreateInstance(listType);
            collectionProp.SetValue(parentEntity, entityCollection);
        }

        var requestItems = (requestCollection as IEnumerable)?.Cast<object>().ToList();
        // An empty request list returns here without deleting anything, unlike a null request,
        // which deletes every item.
        if (requestItems == null || !requestItems.Any())
            return;

        var entityItemType = collectionProp.PropertyType.GenericTypeArguments[0];
        var entityType = Context.Model.FindEntityType(entityItemType);
        if (entityType == null) return;

        var primaryKey = entityType.FindPrimaryKey();
        if (primaryKey == null) return;

        var pkName = primaryKey.Properties[0].Name;
        var entityPkProp = entityItemType.GetProperty(pkName);

        var requestType = requestItems.First().GetType();
        // The DTO key falls back to a property named "Id" when the DTO has none named like the
        // entity key.
        var dtoPkProp = requestType.GetProperty(pkName) ?? requestType.GetProperty("Id");

        if (entityPkProp == null || dtoPkProp == null) return;

        // Items whose key matches no request item are soft deleted and removed from the
        // collection. For example, current items A, B, C with request items B, D delete A and C,
        // update B and add D.
        var itemsToDelete = entityCollection.Cast<object>()
            .Where(x =>
            {
                var itemId = entityPkProp.GetValue(x);
                return itemId != null && !requestItems.Any(ri =>
                {
                    var dtoId = dtoPkProp.GetValue(ri);
                    return itemId.Equals(dtoId);
                });
            })
            .ToList();

        foreach (var item in itemsToDelete)
        {
            var itemId = (Guid)entityPkProp.GetValue(item);
            await DeleteEntity(entityItemType, itemId, userId);
            entityCollection.Remove(item);
        }

        foreach (var requestItem in requestItems)
        {
            var requestItemId = dtoPkProp.GetValue(requestItem);
            var existingItem = entityCollection.Cast<object>()
                .FirstOrDefault(e =>
                {
                    var entityItemId = entityPkProp.GetValue(e);
                    return entityItemId != null && entityItemId.Equals(requestItemId);
                });

            if (existingItem == null)
            {
                // The new item gets every readable request property that has a writable entity
                // property of the same name, except the key. The audit step then assigns it a
                // fresh RowId.
                var newItem = Activator.CreateInstance(entityItemType);

                foreach (var prop in requestItem.GetType().GetProperties().Where(p => p.CanRead && p.Name != pkName))
                {
                    var entityProp = newItem.GetType().GetProperty(prop.Name);
                    if (entityProp != null && entityProp.CanWrite)
                    {
                        var value = prop.GetValue(requestItem);
                        entityProp.SetValue(newItem, value);
                    }
                }

                AtualizarCamposAuditoria(newItem, userId, false);
                // The item is added to the tracked parent's collection, so EF inserts it on the
                // next save.
                entityCollection.Add(newItem);
            }
            else
            {
                bool hasChanges = false;

                foreach (var prop in requestItem.GetType().GetProperties().Where(p => p.CanRead && p.Name != pkName))
                {
                    var entityProp = existingItem.GetType().GetProperty(prop.Name);
                    if (entityProp != null && entityProp.CanWrite)
                    {
                        var newValue = prop.GetValue(requestItem);
                        var currentValue = entityProp.GetValue(existingItem);

                        // Every matched property is compared with Equals, so for class-typed
                        // values a different instance counts as a change even when its contents
                        // are the same.
                        if (!Equals(currentValue, newValue))
                        {
                            entityProp.SetValue(existingItem, newValue);
                            hasChanges = true;
                        }
                    }
                }

                if (hasChanges)
                {
                    AtualizarCamposAuditoria(existingItem, userId, true);
                }
            }
        }
    }

    private bool IsCollectionRelationship(PropertyInfo property)
    {
        return typeof(IEnumerable).IsAssignableFrom(property.PropertyType) &&
               property.PropertyType != typeof(string) &&
               property.PropertyType != typeof(byte[]);
    }

    private bool IsReferenceRelationship(PropertyInfo property)
    {
        return property.PropertyType.IsClass &&
               property.PropertyType != typeof(string) &&
               property.PropertyType != typeof(object) &&
               !typeof(IEnumerable).IsAssignableFrom(property.PropertyType);
    }

    private bool ObjectsEqual(object obj1, object obj2)
    {
        if (obj1 == null && obj2 == null) return true;
        if (obj1 == null || obj2 == null) return false;

        // Get primary key property
        var primaryKey = Context.Model.FindEntityType(obj1.GetType())
            ?.FindPrimaryKey()?.Properties[0]?.PropertyInfo;

        if (primaryKey != null)
        {
            return Equals(primaryKey.GetValue(obj1), primaryKey.GetValue(obj2));
        }

        return obj1.Equals(obj2);
    }

    /// <summary>
    /// A null request clears the navigation. A different or missing key switches the navigation to
    /// the row with the new key, creating it when none exists. The same key updates the current
    /// related row in place.
    /// </summary>
    private async Task ProcessReference(object parentEntity, PropertyInfo referenceProp, object requestReference, Guid userId)
    {
        // Handle null reference request (remove reference)
        if (requestReference == null)
        {
            referenceProp.SetValue(parentEntity, null);
            return;
        }

        // Get related entity type
        var referenceType = referenceProp.PropertyType;
        var entityType = Context.Model.FindEntityType(referenceType);
        if (entityType == null) return;

        var primaryKey = entityType.FindPrimaryKey();
        if (primaryKey == null) return;

        var pkName = primaryKey.Properties[0].Name;
        var pkProperty = referenceType.GetProperty(pkName);
        var referenceId = requestReference.GetType().GetProperty(pkName)?.GetValue(requestReference);

        // A request reference that has no key property of that name, or a null key value, leaves
        // the navigation untouched.
        if (referenceId == null) return;

        // Check if reference has changed
        var currentReference = referenceProp.GetValue(parentEntity);
        var currentReferenceId = currentReference != null ? pkProperty?.GetValue(currentReference) : null;

        // Only process if it's a different reference or if the current one is null
        if (currentReference == null || !referenceId.Equals(currentReferenceId))
        {
            // Try to find existing reference
            var existingReference = await Context.FindAsync(referenceType, referenceId);

            // Only non-null request values are copied into a newly created reference.
            if (existingReference == null)
            {
                // Create new reference if doesn't exist
                existingReference = Activator.CreateInstance(referenceType);

                // Copy properties
                foreach (var prop in referenceType.GetProperties().Where(p => p.CanWrite))
                {
                    var value = requestReference.GetType().GetProperty(prop.Name)?.GetValue(requestReference);
                    if (value != null)
                    {
                        prop.SetValue(existingReference, value);
                    }
                }

                AtualizarCamposAuditoria(existingReference, userId, false);
                Context.Add(existingReference);
            }

            referenceProp.SetValue(parentEntity, existingReference);
        }
        else
        {
            // Update properties of existing reference if has changed
            bool hasChanges = false;

            // Here null values are written too, and properties missing on the DTO read as null, so
            // they are cleared on the current reference.
            foreach (var prop in referenceType.GetProperties().Where(p => p.CanWrite && p.Name != pkName))
            {
                var newValue = requestReference.GetType().GetProperty(prop.Name)?.GetValue(requestReference);
                var currentValue = prop.GetValue(currentReference);

                if (!Equals(currentValue, newValue))
                {
                    prop.SetValue(currentReference, newValue);
                    hasChanges = true;
                }
            }

            // Only update audit fields if there are real changes
            if (hasChanges)
            {
                AtualizarCamposAuditoria(currentReference, userId, true);
            }
        }
    }

    /// <summary>
    /// With isUpdate false it sets a new RowId, the creating user, the creation time and Ativo
    /// true. With isUpdate true it sets only the alteration user and time. Both use DateTime.Now,
    /// while the soft deletes use BrasiliaTime.Now.
    /// </summary>
    private void AtualizarCamposAuditoria(object entidade, Guid userId, bool isUpdate = false)
    {
        var tipo = entidade.GetType();

        if (isUpdate)
        {
            // Atualizar campos de alteração
            SetPropertyValue(tipo, entidade, "CodUsuarioAlteracao", userId);
            SetPropertyValue(tipo, entidade, "DatAlteracao", DateTime.Now);
        }
        else
        {
            // Definir campos de criação
            SetPropertyValue(tipo, entidade, "RowId", Guid.NewGuid());
            SetPropertyValue(tipo, entidade, "CodUsuarioInclusao", userId);
            SetPropertyValue(tipo, entidade, "DatInclusao", DateTime.Now);
            SetPropertyValue(tipo, entidade, "Ativo", true);
        }
    }

    /// <summary>
    /// Missing or read-only properties are skipped without error. For example, a Guid assigned to a
    /// Guid? property differs in type, so Convert.ChangeType is tried and throws for the nullable
    /// target, and the catch then assigns the boxed value directly, which succeeds.
    /// </summary>
    private void SetPropertyValue(Type tipo, object entidade, string propertyName, object value)
    {
        var prop = tipo.GetProperty(propertyName);
        if (prop == null || !prop.CanWrite)
            return;

        try
        {
            // Tratamento específico para tipos
            if (prop.PropertyType == typeof(Guid) && value is string strValue)
            {
                prop.SetValue(entidade, System.Guid.Parse(strValue));
            }
            else if (prop.PropertyType.IsEnum && value is string strEnumValue)
            {
                prop.SetValue(entidade, Enum.Parse(prop.PropertyType, strEnumValue));
            }
            else if (value != null && prop.PropertyType != value.GetType())
            {
                // Tentar converter para o tipo correto
                prop.SetValue(entidade, Convert.ChangeType(value, prop.PropertyType));
            }
            else
            {
                prop.SetValue(entidade, value);
            }
        }
        catch
        {
            // Se a conversão falhar, tentar atribuir o valor diretamente
            try
            {
                // If even the direct assignment fails, the error is ignored and the property keeps
                // its previous value.
                prop.SetValue(entidade, value);
            }
            catch
            {
                // Se tudo falhar, ignorar esta propriedade
            }
        }
    }
}
