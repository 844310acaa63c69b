/*
 * Reads the last-used workspace id by passing the cancellation token to the injected store and
 * returning the store's task unawaited.
 */
namespace Velreza.Gitnautica.Workspace.Application;

public sealed class GetLastWorkspaceIdHandler : IGetLastWorkspaceId
{
    private readonly IWorkspaceStore _store;

    public GetLastWorkspaceIdHandler(IWorkspaceStore store)
    {
        _store = store;
    }

    public Task<Velreza.Result.Result<string>> ExecuteAsync(CancellationToken cancellationToken = default)
    {
        return _store.GetLastWorkspaceIdAsync(cancellationToken);
    }
}
