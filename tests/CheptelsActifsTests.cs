/*
 * Checks the active-herd queries for département 67, with and without a production letter,
 * returning both entities and ids. The constructor stores four herds before the test runs, and
 * where two herds are expected the results are ordered before comparing.
 */
using GallaTor.Objets.References;

namespace Lordaren.Belterex.Tests;

public class CheptelsActifsTests : IClassFixture<BaseDeTest>
{
    private static readonly Departement _basRhin = new("67");
    private readonly BaseDeTest _baseDeTest;

    /// <summary>
    /// In 67: a herd with no end of activity, one that ended, one ending next year that is active
    /// for sheep only; and one in 68.
    /// </summary>
    public CheptelsActifsTests(BaseDeTest baseDeTest)
    {
        _baseDeTest = baseDeTest;
        Stocker("67000001", null, bovins: true);
        // An end date one day in the past fails the query's test that the end is still to come, so
        // this herd never counts as active.
        Stocker("67000002", DateTime.Now.AddDays(-1), bovins: true);
        // With bovins false, GrOvins is set to true, so this herd answers 'O' but not 'B'.
        Stocker("67000003", DateTime.Now.AddYears(1), bovins: false);
        // This herd is active and holds cattle, but its number starts with 68, so starts_with
        // leaves it out of 67.
        Stocker("68000001", null, bovins: true);
    }

    [Fact]
    public async Task Les_cheptels_actifs_du_departement_reviennent_selon_la_production()
    {
        var repository = _baseDeTest.Cheptels;

        Assert.Equal(["67000001", "67000003"], (await repository.GetAllActifsAsync(_basRhin, default)).Select(c => c.NumeroTiers).Order());
        Assert.Equal(["67000001", "67000003"], (await repository.GetAllActifsIdAsync(_basRhin, default)).Select(id => id.NumeroSansEntete).Order());
        Assert.Equal(["67000001"], (await repository.GetAllActifsAsync(_basRhin, 'B', default)).Select(c => c.NumeroTiers));
        Assert.Equal(["67000003"], (await repository.GetAllActifsIdAsync(_basRhin, 'O', default)).Select(id => id.NumeroSansEntete));
        // 'X' has no flag in the repository's table, so an empty result comes back without any
        // query being run.
        Assert.Empty(await repository.GetAllActifsIdAsync(_basRhin, 'X', default));
    }

    private void Stocker(string numero, DateTime? fin, bool bovins)
    {
        var cheptel = Exemples.Cheptel(numero);
        _baseDeTest.Stocker(cheptel with
        {
            DateFinActivite = fin,
            InfoCheptel = cheptel.InfoCheptel with { GrBovins = bovins, GrOvins = !bovins }
        });
    }
}
