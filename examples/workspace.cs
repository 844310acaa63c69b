/*
 * Saves a workspace from command-line arguments and marks it last-used, then prints the listed
 * workspace entries, reloads the last-used workspace and prints its repository paths.
 */
#:project ../src/Velreza.Gitnautica.Workspace.Application
#:property PublishAot=false
using Velreza.Gitnautica.Workspace.Application;

var store = new WorkspaceStore(new WorkspaceStoreOptions
{
    MetadataPath = Path.Combine(args[0], "metadata.json"),
    LocalWorkspacesDirectory = Path.Combine(args[0], "Local"),
    RoamingWorkspacesDirectory = Path.Combine(args[0], "Roaming"),
});
// args[0] is the data root, args[1] the name, args[2] the storage location, and all later
// arguments become the repository paths.
var saved = await new SaveWorkspaceHandler(store).ExecuteAsync(args[1], new Velreza.Gitnautica.Workspace.Domain.Workspace(args[3..]), args[2]);
if (!saved.IsSuccess)
{
    Console.WriteLine(saved.Error);
    return 1;
}

await new SetLastWorkspaceIdHandler(store).ExecuteAsync(saved.Value!);
foreach (var metadata in (await new GetWorkspaceListHandler(store).ExecuteAsync()).Value!)
{
    Console.WriteLine(metadata);
}

var lastId = (await new GetLastWorkspaceIdHandler(store).ExecuteAsync()).Value!;
foreach (var repository in (await new LoadWorkspaceHandler(store).ExecuteAsync(lastId)).Value!.RepositoryPaths)
{
    Console.WriteLine(repository);
}

return 0;
