/*
 * Exercises the workspace handlers over a real WorkspaceStore in a fresh temporary directory,
 * covering save, list, load, replacement by id, last-id tracking and failures.
 */
using Velreza.Gitnautica.Workspace.Domain;
using Xunit;

namespace Velreza.Gitnautica.Workspace.Application.Tests;

public sealed class WorkspaceHandlerTests
{
    private readonly WorkspaceStore _store;

    public WorkspaceHandlerTests()
    {
        // xUnit builds a new instance for each test, so every test starts with its own empty
        // directory.
        var root = Directory.CreateTempSubdirectory().FullName + "/";
        _store = new WorkspaceStore(new WorkspaceStoreOptions { MetadataPath = root + "metadata.json", LocalWorkspacesDirectory = root + "Local", RoamingWorkspacesDirectory = root + "Roaming" });
    }

    [Fact]
    public async Task SavedWorkspacesAreListedLoadedAndReplacedById()
    {
        var first = (await SaveAsync("a", "Local")).Value!;
        var second = (await SaveAsync("b", "Local")).Value!;
        // Re-saving with first's id removes its old entry and appends the new one, so b now comes
        // before first, which is now named c and stored in Roaming.
        await SaveAsync("c", "Roaming", first);

        Assert.Equal([new WorkspaceMetadata(second, "b", "Local"), new WorkspaceMetadata(first, "c", "Roaming")], await ListAsync());
        // The helper stores the name as the only repository path, so the reloaded workspace holds
        // ["c"].
        Assert.Equal(["c"], (await new LoadWorkspaceHandler(_store).ExecuteAsync(first)).Value!.RepositoryPaths);
    }

    [Fact]
    public async Task LastWorkspaceIdIsSetAndTheListStays()
    {
        var id = (await SaveAsync("a", "Local")).Value!;
        await new SetLastWorkspaceIdHandler(_store).ExecuteAsync(id);

        Assert.Equal(id, (await new GetLastWorkspaceIdHandler(_store).ExecuteAsync()).Value);
        Assert.Single(await ListAsync());
    }

    [Fact]
    public async Task UnknownLocationOrIdAndUnsetLastIdFail()
    {
        // An unknown location fails with a message naming it and leaves the list empty, and
        // loading an unsaved id fails with a message quoting that id.
        Assert.Contains("Cloud", (await SaveAsync("a", "Cloud")).Error);
        Assert.Empty(await ListAsync());
        Assert.Contains("missing", (await new LoadWorkspaceHandler(_store).ExecuteAsync("missing")).Error);
        Assert.False((await new GetLastWorkspaceIdHandler(_store).ExecuteAsync()).IsSuccess);
    }

    private Task<Velreza.Result.Result<string>> SaveAsync(string name, string location, string? existingId = null)
    {
        return new SaveWorkspaceHandler(_store).ExecuteAsync(name, new Velreza.Gitnautica.Workspace.Domain.Workspace([name]), location, existingId);
    }

    private async Task<IReadOnlyList<WorkspaceMetadata>> ListAsync()
    {
        return (await new GetWorkspaceListHandler(_store).ExecuteAsync()).Value!;
    }
}
