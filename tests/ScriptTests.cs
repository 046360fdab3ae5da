using System.Linq;
using System.Windows.Forms;
using GTA;
using GTA.Native;
using Xunit;

// The stand-in's world is shared by every test of the run, so each test counts what it gains.
// One class keeps the tests from running side by side on that world.
public class ScriptTests
{
    [Fact]
    public void FirstTickBuildsTheBaseAndItsGuardsOnce()
    {
        int propsBefore = World.GetAllProps().Length;
        int pedsBefore = World.GetAllPeds().Length;
        SecretUnderwaterBase script = new SecretUnderwaterBase();

        script.RaiseTick();

        Prop[] props = World.GetAllProps().Skip(propsBefore).ToArray();
        Assert.Equal(883, props.Length);
        Assert.All(props, prop => Assert.True(prop.FreezePosition && prop.LodDistance == 3000));
        Assert.Equal(-984871726, props[0].Model.Hash);
        Assert.Equal(-1899.660f, props[0].Position.X);
        Assert.Equal(-1737.850f, props[0].Position.Y);
        Assert.Equal(89.99955f, props[0].Rotation.X);
        Assert.Equal(-1742.005f, props[1].Position.Y);
        AssertGuards(World.GetAllPeds().Skip(pedsBefore).ToArray());

        // A second Tick must add nothing, so the totals stay at the before counts plus one build.
        script.RaiseTick();

        Assert.Equal(propsBefore + 883, World.GetAllProps().Length);
        Assert.Equal(pedsBefore + 41, World.GetAllPeds().Length);
    }

    [Fact]
    public void OnlyReleasingNSpawnsTheGuards()
    {
        int pedsBefore = World.GetAllPeds().Length;
        SpawnUnderwaterBaseNPCS script = new SpawnUnderwaterBaseNPCS();

        script.RaiseTick();
        // Neither the Tick nor the release of M may spawn a ped.
        script.RaiseKeyUp(Keys.M);
        Assert.Equal(pedsBefore, World.GetAllPeds().Length);

        script.RaiseKeyUp(Keys.N);
        AssertGuards(World.GetAllPeds().Skip(pedsBefore).ToArray());
    }

    private static void AssertGuards(Ped[] peds)
    {
        int hatesPlayer = Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");
        Assert.Equal(41, peds.Length);
        Assert.Equal(37, peds.Count(ped => ped.Weapons.HasWeapon(WeaponHash.SMG)));
        Assert.All(peds, ped => Assert.True(ped.IsOnlyDamagedByPlayer && ped.RelationshipGroup == hatesPlayer));
        Assert.Equal(-1404353274, peds[0].Model.Hash);
        Assert.Equal(-1886.593f, peds[0].Position.X);
        Assert.Equal(-40.00028f, peds[0].Heading);
        Assert.Equal(-1715.902f, peds[40].Position.Y);
        // Guard 3 is one of the four without an SMG, since 37 of the 41 carry one.
        Assert.False(peds[3].Weapons.HasWeapon(WeaponHash.SMG));
    }
}
