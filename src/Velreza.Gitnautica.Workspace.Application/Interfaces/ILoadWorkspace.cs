/*
 * Contract for loading a full workspace by its id, wrapped in a result.
 */
namespace Velreza.Gitnautica.Workspace.Application;

public interface ILoadWorkspace
{
    Task<Velreza.Result.Result<Velreza.Gitnautica.Workspace.Domain.Workspace>> ExecuteAsync(string workspaceId, CancellationToken cancellationToken = default);
}
