/*
 * Contract for listing saved workspaces as read-only metadata, wrapped in a result.
 */
using Velreza.Gitnautica.Workspace.Domain;

namespace Velreza.Gitnautica.Workspace.Application;

public interface IGetWorkspaceList
{
    Task<Velreza.Result.Result<IReadOnlyList<WorkspaceMetadata>>> ExecuteAsync(CancellationToken cancellationToken = default);
}
