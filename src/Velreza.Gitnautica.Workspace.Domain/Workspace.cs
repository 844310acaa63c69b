/*
 * A saved workspace holds only the repository paths it groups.
 */
namespace Velreza.Gitnautica.Workspace.Domain;

public sealed record Workspace(IReadOnlyList<string> RepositoryPaths);
