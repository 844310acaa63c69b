/*
 * Loads one workspace by id through the injected store, passing the id on without checks, so empty
 * or unknown ids are handled by the store.
 */
namespace Velreza.Gitnautica.Workspace.Application;

public sealed class LoadWorkspaceHandler : ILoadWorkspace
{
    private readonly IWorkspaceStore _store;

    public LoadWorkspaceHandler(IWorkspaceStore store)
    {
        _store = store;
    }

    public Task<Velreza.Result.Result<Velreza.Gitnautica.Workspace.Domain.Workspace>> ExecuteAsync(string workspaceId, CancellationToken cancellationToken = default)
    {
        return _store.LoadAsync(workspaceId, cancellationToken);
    }
}
