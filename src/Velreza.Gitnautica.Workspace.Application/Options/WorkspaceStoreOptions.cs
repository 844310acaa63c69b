/*
 * Store settings: a metadata path plus local and roaming workspace directories, each defaulting to
 * an empty string.
 */
namespace Velreza.Gitnautica.Workspace.Application;

public sealed class WorkspaceStoreOptions
{
    public string MetadataPath { get; set; } = string.Empty;
    public string LocalWorkspacesDirectory { get; set; } = string.Empty;
    public string RoamingWorkspacesDirectory { get; set; } = string.Empty;
}
