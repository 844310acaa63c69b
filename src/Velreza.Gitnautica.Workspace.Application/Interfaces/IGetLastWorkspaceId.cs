/*
 * Contract for reading the last-used workspace id, wrapped in a result.
 */
namespace Velreza.Gitnautica.Workspace.Application;

public interface IGetLastWorkspaceId
{
    Task<Velreza.Result.Result<string>> ExecuteAsync(CancellationToken cancellationToken = default);
}
