/*
 * A list entry holds the workspace id, display name and storage location.
 */
namespace Velreza.Gitnautica.Workspace.Domain;

public sealed record WorkspaceMetadata(string Id, string Name, string StorageLocation);
