/*
 * Fetches the saved workspace metadata list by handing the call straight to the injected store, so
 * its task and any failed result come back untouched.
 */
using Velreza.Gitnautica.Workspace.Domain;

namespace Velreza.Gitnautica.Workspace.Application;

public sealed class GetWorkspaceListHandler : IGetWorkspaceList
{
    private readonly IWorkspaceStore _store;

    public GetWorkspaceListHandler(IWorkspaceStore store)
    {
        _store = store;
    }

    public Task<Velreza.Result.Result<IReadOnlyList<WorkspaceMetadata>>> ExecuteAsync(CancellationToken cancellationToken = default)
    {
        return _store.GetListAsync(cancellationToken);
    }
}
