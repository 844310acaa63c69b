/*
 * Persists workspaces as JSON, with each workspace in its own <id>.json file under the directory
 * for its storage location and one shared metadata file holding the saved entries and the
 * last-used id. Every public method rereads the metadata file instead of caching it, and each
 * method that changes it rewrites the whole file. Saving writes the workspace file before the list
 * entry. Loading finds the file through the location recorded in that entry.
 */
using System.Text.Json;
using Velreza.Gitnautica.Workspace.Domain;

namespace Velreza.Gitnautica.Workspace.Application;

public sealed class WorkspaceStore : IWorkspaceStore
{
    private readonly WorkspaceStoreOptions _options;

    public WorkspaceStore(WorkspaceStoreOptions options)
    {
        _options = options;
    }

    public async Task<Velreza.Result.Result<IReadOnlyList<WorkspaceMetadata>>> GetListAsync(CancellationToken cancellationToken = default)
    {
        return Velreza.Result.Result<IReadOnlyList<WorkspaceMetadata>>.Success((await ReadMetadataAsync(cancellationToken)).Workspaces);
    }

    public async Task<Velreza.Result.Result<Velreza.Gitnautica.Workspace.Domain.Workspace>> LoadAsync(string workspaceId, CancellationToken cancellationToken = default)
    {
        var entry = (await ReadMetadataAsync(cancellationToken)).Workspaces.Find(w => w.Id == workspaceId);
        if (entry is null)
        {
            return Velreza.Result.Result<Velreza.Gitnautica.Workspace.Domain.Workspace>.Failure($"Workspace '{workspaceId}' is not saved.");
        }

        // Entries are only added after SaveAsync has resolved their location, so the directory
        // lookup is expected to succeed here.
        var json = await File.ReadAllTextAsync(Path.Combine(GetDirectory(entry.StorageLocation)!, workspaceId + ".json"), cancellationToken);
        return Velreza.Result.Result<Velreza.Gitnautica.Workspace.Domain.Workspace>.Success(JsonSerializer.Deserialize<Velreza.Gitnautica.Workspace.Domain.Workspace>(json)!);
    }

    public async Task<Velreza.Result.Result<string>> SaveAsync(string workspaceName, Velreza.Gitnautica.Workspace.Domain.Workspace workspace, string storageLocation, string? existingId = null, CancellationToken cancellationToken = default)
    {
        var directory = GetDirectory(storageLocation);
        // An unknown location fails before any file or list entry is written.
        if (directory is null)
        {
            return Velreza.Result.Result<string>.Failure($"Unknown storage location '{storageLocation}'.");
        }

        // Without an existing id, a fresh GUID in "N" form (32 hex digits, no hyphens) becomes
        // both the file name and the list key.
        var id = existingId ?? Guid.NewGuid().ToString("N");
        await WriteAsync(Path.Combine(directory, id + ".json"), workspace, cancellationToken);
        var metadata = await ReadMetadataAsync(cancellationToken);
        // Any entry with this id is removed before adding, which keeps ids unique and moves a
        // re-saved workspace to the end of the list: saving A, then B, then re-saving A gives [B,
        // A].
        metadata.Workspaces.RemoveAll(w => w.Id == id);
        metadata.Workspaces.Add(new WorkspaceMetadata(id, workspaceName, storageLocation));
        await WriteAsync(_options.MetadataPath, metadata, cancellationToken);
        return Velreza.Result.Result<string>.Success(id);
    }

    public async Task<Velreza.Result.Result<string>> GetLastWorkspaceIdAsync(CancellationToken cancellationToken = default)
    {
        var metadata = await ReadMetadataAsync(cancellationToken);
        return metadata.LastWorkspaceId is null
            ? Velreza.Result.Result<string>.Failure("No last workspace id is set.")
            : Velreza.Result.Result<string>.Success(metadata.LastWorkspaceId);
    }

    public async Task<Velreza.Result.Result> SetLastWorkspaceIdAsync(string workspaceId, CancellationToken cancellationToken = default)
    {
        var metadata = await ReadMetadataAsync(cancellationToken);
        // The id is stored as given, without checking it against the workspace list.
        metadata.LastWorkspaceId = workspaceId;
        await WriteAsync(_options.MetadataPath, metadata, cancellationToken);
        return Velreza.Result.Result.Success();
    }

    private string? GetDirectory(string storageLocation) => storageLocation switch
    {
        "Local" => _options.LocalWorkspacesDirectory,
        "Roaming" => _options.RoamingWorkspacesDirectory,
        _ => null,
    };

    private async Task<Metadata> ReadMetadataAsync(CancellationToken cancellationToken)
    {
        // A missing metadata file reads as an empty list with no last id.
        return File.Exists(_options.MetadataPath)
            ? JsonSerializer.Deserialize<Metadata>(await File.ReadAllTextAsync(_options.MetadataPath, cancellationToken))!
            : new Metadata();
    }

    private static async Task WriteAsync<T>(string path, T value, CancellationToken cancellationToken)
    {
        // The Local and Roaming directories may not exist yet, so the parent folder is created
        // before writing.
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        await File.WriteAllTextAsync(path, JsonSerializer.Serialize(value), cancellationToken);
    }

    private sealed class Metadata
    {
        public List<WorkspaceMetadata> Workspaces { get; set; } = [];
        public string? LastWorkspaceId { get; set; }
    }
}
