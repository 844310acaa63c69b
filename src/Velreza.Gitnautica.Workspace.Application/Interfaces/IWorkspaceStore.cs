/*
 * Storage port that the five workspace handlers delegate to, one member per handler; every member
 * is asynchronous, takes an optional cancellation token and wraps its outcome in a result.
 */
using Velreza.Gitnautica.Workspace.Domain;

namespace Velreza.Gitnautica.Workspace.Application;

public interface IWorkspaceStore
{
    Task<Velreza.Result.Result<IReadOnlyList<WorkspaceMetadata>>> GetListAsync(CancellationToken cancellationToken = default);
    Task<Velreza.Result.Result<Velreza.Gitnautica.Workspace.Domain.Workspace>> LoadAsync(string workspaceId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Its parameters match the save handler's contract, so the handler can pass existingId, null
    /// by default, straight through.
    /// </summary>
    Task<Velreza.Result.Result<string>> SaveAsync(string workspaceName, Velreza.Gitnautica.Workspace.Domain.Workspace workspace, string storageLocation, string? existingId = null, CancellationToken cancellationToken = default);
    Task<Velreza.Result.Result<string>> GetLastWorkspaceIdAsync(CancellationToken cancellationToken = default);
    Task<Velreza.Result.Result> SetLastWorkspaceIdAsync(string workspaceId, CancellationToken cancellationToken = default);
}
