/*
 * Records the last-used workspace id by forwarding it to the injected store; the valueless result
 * only reports whether the store succeeded.
 */
namespace Velreza.Gitnautica.Workspace.Application;

public sealed class SetLastWorkspaceIdHandler : ISetLastWorkspaceId
{
    private readonly IWorkspaceStore _store;

    public SetLastWorkspaceIdHandler(IWorkspaceStore store)
    {
        _store = store;
    }

    public Task<Velreza.Result.Result> ExecuteAsync(string workspaceId, CancellationToken cancellationToken = default)
    {
        return _store.SetLastWorkspaceIdAsync(workspaceId, cancellationToken);
    }
}
