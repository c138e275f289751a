namespace Lordaren.Belterex.StrongIds;

/// <summary>
/// A holder identified by its country code and holder number; equal by value.
/// </summary>
public sealed record PaysDetenteurId(string CodePays, string NumeroDetenteur)
{
    public string LibelleNumeroDetenteur => (CodePays + " " + NumeroDetenteur).Trim();
}
