/*
 * Contract for saving a workspace under a name and storage location, yielding a string result;
 * existingId defaults to null.
 */
namespace Velreza.Gitnautica.Workspace.Application;

public interface ISaveWorkspace
{
    Task<Velreza.Result.Result<string>> ExecuteAsync(string workspaceName, Velreza.Gitnautica.Workspace.Domain.Workspace workspace, string storageLocation, string? existingId = null, CancellationToken cancellationToken = default);
}
