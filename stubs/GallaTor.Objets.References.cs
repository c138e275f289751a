// Stand-in for the GallaTor framework's reference objects, which no registry serves.
namespace GallaTor.Objets.References;

/// <summary>
/// A French département, by its code ("67").
/// </summary>
public sealed record Departement(string Code);
