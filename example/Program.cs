using System;
using System.Linq;
using System.Windows.Forms;
using GTA;
using GTA.Native;

// Does the host's part that ScriptHookVDotNet does in the game, on the stand-in world:
// creates the mod's scripts, raises the first frame's Tick, then a KeyUp and a Tick for each key read.
static class Program
{
    static void Main()
    {
        Script[] scripts = { new SecretUnderwaterBase(), new SpawnUnderwaterBaseNPCS() };
        Frame(scripts);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Names are matched case-insensitively, so "n" stands for Keys.N. Because only names
            // are matched, a number such as "78" is rejected, though Enum.Parse alone would accept
            // it.
            string name = Enum.GetNames(typeof(Keys)).FirstOrDefault(n => string.Equals(n, line, StringComparison.OrdinalIgnoreCase));
            if (name == null)
            {
                Console.WriteLine("unknown key: " + line);
                continue;
            }
            Keys key = (Keys)Enum.Parse(typeof(Keys), name);
            foreach (Script script in scripts)
            {
                script.RaiseKeyUp(key);
            }
            Frame(scripts);
        }
    }

    static void Frame(Script[] scripts)
    {
        foreach (Script script in scripts)
        {
            script.RaiseTick();
        }
        Ped[] peds = World.GetAllPeds();
        // Groups are kept as the hash of their name, so counting by the hash of "HATES_PLAYER"
        // finds the peds the mod put there.
        int hatesPlayer = Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");
        Console.WriteLine("props: {0}, peds: {1}, with SMG: {2}, in HATES_PLAYER: {3}", World.GetAllProps().Length, peds.Length,
            peds.Count(ped => ped.Weapons.HasWeapon(WeaponHash.SMG)), peds.Count(ped => ped.RelationshipGroup == hatesPlayer));
    }
}
