/*
 * Contract for recording the last-used workspace id, returning a valueless result.
 */
namespace Velreza.Gitnautica.Workspace.Application;

public interface ISetLastWorkspaceId
{
    Task<Velreza.Result.Result> ExecuteAsync(string workspaceId, CancellationToken cancellationToken = default);
}
