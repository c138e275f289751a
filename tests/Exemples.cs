using System.Reflection;
using Lordaren.Belterex.DTOs;

namespace Lordaren.Belterex.Tests;

/// <summary>
/// Response records whose every field holds its own value, so that a field mapped to the wrong place
/// shows.
/// </summary>
internal static class Exemples
{
    public static T Remplir<T>() => (T)Remplir(typeof(T));

    /// <summary>
    /// A herd numbered so, with its address, record and holder tied to it as the database ties them.
    /// </summary>
    public static CheptelResponse Cheptel(string numero)
    {
        var cheptel = Remplir<CheptelResponse>();
        return cheptel with
        {
            NumeroTiers = numero, Pays = "FR", NumeroDetenteur = "D" + numero,
            AdresseCourrierBelterex = cheptel.AdresseCourrierBelterex with { CpCheptel = "FR", Cheptel = numero },
            InfoCheptel = cheptel.InfoCheptel with { CpCheptel = "FR", Cheptel = numero },
            DetenteurActuel = cheptel.DetenteurActuel with { PaysDetenteur = "FR", NumDetenteur = "D" + numero }
        };
    }

    private static object Remplir(Type type)
    {
        var constructeur = type.GetConstructors().Single();
        return constructeur.Invoke(constructeur.GetParameters().Select(Valeur).ToArray());
    }

    /// <summary>
    /// Strings hold their name, flags alternate, numbers and dates follow the position.
    /// </summary>
    private static object? Valeur(ParameterInfo parametre, int position)
    {
        var type = Nullable.GetUnderlyingType(parametre.ParameterType) ?? parametre.ParameterType;
        return type == typeof(string) ? parametre.Name
            : type == typeof(bool) ? position % 2 == 0
            : type == typeof(int) ? position
            : type == typeof(DateTime) ? new DateTime(2000, 1, 1).AddDays(position)
            : type.IsEnum ? Activator.CreateInstance(type)
            : Remplir(type);
    }
}
