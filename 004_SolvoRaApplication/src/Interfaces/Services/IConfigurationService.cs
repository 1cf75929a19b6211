/*
 * Supplies the connection string synchronously as a plain string.
 */
namespace SolvoRa.Application.Interfaces.Services;

public interface IConfigurationService
{
    string GetConnectionString();
}
