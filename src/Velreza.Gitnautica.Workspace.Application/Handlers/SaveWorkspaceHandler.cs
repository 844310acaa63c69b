/*
 * Saves a workspace through the injected store, passing the name, workspace, storage location and
 * optional existing id on unchanged, and returns the store's string result as is.
 */
namespace Velreza.Gitnautica.Workspace.Application;

public sealed class SaveWorkspaceHandler : ISaveWorkspace
{
    private readonly IWorkspaceStore _store;

    public SaveWorkspaceHandler(IWorkspaceStore store)
    {
        _store = store;
    }

    public Task<Velreza.Result.Result<string>> ExecuteAsync(string workspaceName, Velreza.Gitnautica.Workspace.Domain.Workspace workspace, string storageLocation, string? existingId = null, CancellationToken cancellationToken = default)
    {
        return _store.SaveAsync(workspaceName, workspace, storageLocation, existingId, cancellationToken);
    }
}
