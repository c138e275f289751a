// Stand-in for the GallaTor framework's entity types, which no registry serves: only the members
// that Lordaren.Belterex calls.
using System.Reflection;

namespace GallaTor.Domain.Entities;

/// <summary>
/// An entity loaded from a dynamic model (a database row or a response record); the subclass reads
/// the model in PopulateFromDb and returns the entity's id.
/// </summary>
public abstract class Entity<TId, TSelf> where TSelf : Entity<TId, TSelf>
{
    public TId Id { get; private set; } = default!;

    /// <summary>
    /// Creates the entity through its private (dynamic model) constructor.
    /// </summary>
    public static TSelf FromModel(object model)
        => (TSelf)Activator.CreateInstance(typeof(TSelf), BindingFlags.Instance | BindingFlags.NonPublic, null, [model], null)!;

    protected void LoadFromDb(dynamic model)
    {
        object source = model;
        Id = PopulateFromDb(source, source.GetType().Name);
    }

    protected abstract TId PopulateFromDb(dynamic poco, string typeName);
}

public interface ISimpleAdresse
{
    string? Civilite { get; }
    string? Nom { get; }
    string? Adresse1 { get; }
    string? Adresse2 { get; }
    string? CodePostal { get; }
    string? Commune { get; }
}

public interface IAdresse
{
    string Nom { get; }
    string? Adresse1 { get; }
    string? Adresse2 { get; }
    string? CodePostal { get; }
    string? Commune { get; }
    string Pays { get; }
}

public sealed record Adresse(string Nom, string? Adresse1, string? Adresse2, string? CodePostal, string? Commune, string Pays) : IAdresse;

public sealed class SimpleAdresse : ISimpleAdresse
{
    public string? Civilite { get; init; }
    public string? Nom { get; init; }
    public string? Adresse1 { get; init; }
    public string? Adresse2 { get; init; }
    public string? CodePostal { get; init; }
    public string? Commune { get; init; }
    public string? Telephone1 { get; init; }
    public string? Telephone2 { get; init; }
    public string? Fax { get; init; }
    public string? Mail { get; init; }

    public string NomComplet => Joindre(" ", Civilite, Nom);
    public string CodePostalCommuneComplet => Joindre(" ", CodePostal, Commune);
    public string NomContact => NomComplet;
    public string? Telephone1Formatted => Formater(Telephone1);
    public string? Telephone2Formatted => Formater(Telephone2);
    public string? FaxFormatted => Formater(Fax);

    public string AdresseCompleteFormatted => Joindre(Environment.NewLine, NomComplet, Adresse1, Adresse2, CodePostalCommuneComplet);

    public string AdresseCompleteTelFaxFormatted => Joindre(Environment.NewLine, AdresseCompleteFormatted,
        Ligne("Tél. : ", Telephone1Formatted), Ligne("Tél. : ", Telephone2Formatted), Ligne("Fax : ", FaxFormatted));

    public bool CompareAdresse(ISimpleAdresse otherAdresse)
        => Civilite == otherAdresse.Civilite && Nom == otherAdresse.Nom && Adresse1 == otherAdresse.Adresse1
           && Adresse2 == otherAdresse.Adresse2 && CodePostal == otherAdresse.CodePostal && Commune == otherAdresse.Commune;

    public IAdresse ToAdresse() => ToAdresse("FR");

    public IAdresse ToAdresse(string pays) => new Adresse(NomComplet, Adresse1, Adresse2, CodePostal, Commune, pays);

    private static string Joindre(string separateur, params string?[] parties)
        => string.Join(separateur, parties.Where(partie => !string.IsNullOrEmpty(partie)));

    private static string? Ligne(string libelle, string? valeur) => string.IsNullOrEmpty(valeur) ? null : libelle + valeur;

    /// <summary>
    /// A ten-digit number is written in pairs ("01 23 45 67 89"); anything else stays as stored.
    /// </summary>
    private static string? Formater(string? numero)
        => numero is { Length: 10 } && numero.All(char.IsAsciiDigit)
            ? string.Join(" ", numero.Chunk(2).Select(paire => new string(paire)))
            : numero;
}
