namespace Lordaren.Belterex.StrongIds;

/// <summary>
/// A herd identified by its country code and herd number; equal by value.
/// </summary>
public sealed record PaysCheptelId(string CodePays, string NumeroCheptel)
{
    public string LibelleNumeroCheptel => (CodePays + " " + NumeroCheptel).Trim();
}
