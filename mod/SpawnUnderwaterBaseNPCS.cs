/*
 * Spawns a fixed squad of 41 hostile pedestrians at hard-coded positions when the N key is
 * released, using the game's scripting library and native calls. The constructor resolves one
 * relationship-group hash and hooks the key handler. The handler then works through all the peds
 * in four passes, each over the whole set in the same order: create them, arm most of them, limit
 * who can damage them, and put them in that group. All later passes use the local variables filled
 * by the first pass, so the creation block must come first.
 */
using System;
using GTA;
using GTA.Native;
using System.Windows.Forms;
using GTA.Math;

/// <summary>
/// A Script subclass is picked up and constructed by the script host, which then raises its Tick
/// and KeyUp events; nothing else in this file creates it.
/// </summary>
public class SpawnUnderwaterBaseNPCS : Script
{
    /// <summary>
    /// Holds the hash of the relationship group name, computed once in the constructor and reused
    /// for all 41 peds on every key press.
    /// </summary>
    private int EnemyRelationShipGroup;

    /// <summary>
    /// Runs once when the script loads. It hashes the group name and wires both event handlers, so
    /// the field is set before any key press can reach OnKeyUp.
    /// </summary>
    public SpawnUnderwaterBaseNPCS()
    {
        // GET_HASH_KEY turns the group name into the integer hash that
        // SET_PED_RELATIONSHIP_GROUP_HASH expects, so the string is hashed only once here rather
        // than per ped.
        EnemyRelationShipGroup = Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");
        Tick += OnTick;
        KeyUp += OnKeyUp;
    }
    void OnTick(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Spawning only happens on key release, so holding N down does not repeat it. Each release of
    /// N builds a full new set of 41 peds next to any from earlier presses. The Ped references are
    /// locals, so after the handler returns the script keeps no hold on them.
    /// </summary>
    void OnKeyUp(object sender, KeyEventArgs e)
    {
        // Any other key is ignored and the handler does nothing.
        if (e.KeyCode == Keys.N)
        {
            // CreatePed takes a model hash given as a plain int, a world position and a heading in
            // degrees. Persons 1 to 4 use one model hash, are placed at about z = -87.42, and are
            // the only peds that the weapon pass below skips.
            Ped Person1 = World.CreatePed(-1404353274, new Vector3(-1886.593f, -1740.103f, -87.42062f), -40.00028f);
            Ped Person2 = World.CreatePed(-1404353274, new Vector3(-1884.25f, -1737.518f, -87.42049f), -132.3262f);
            Ped Person3 = World.CreatePed(-1404353274, new Vector3(-1878.325f, -1739.83f, -87.40858f), 62.1435f);
            Ped Person4 = World.CreatePed(-1404353274, new Vector3(-1881.279f, -1741.168f, -87.42063f), -2.425436f);
            // From here, persons 5 to 34 and 39 to 41 share a second model hash, 33 peds in all.
            // Their z values fall on a few levels near -97.79, -94.32, -90.33 and -87.12 to
            // -87.42. For example, Person5 at z = -97.79077 sits about 10.37 units below Person1
            // at z = -87.42062.
            Ped Person5 = World.CreatePed(1925237458, new Vector3(-1878.545f, -1737.116f, -97.79077f), 0.01964748f);
            Ped Person6 = World.CreatePed(1925237458, new Vector3(-1871.364f, -1734.474f, -97.79057f), 90.01923f);
            Ped Person7 = World.CreatePed(1925237458, new Vector3(-1885.91f, -1740.419f, -97.79058f), -78.1773f);
            Ped Person8 = World.CreatePed(1925237458, new Vector3(-1870.089f, -1714.627f, -97.79059f), 159.8326f);
            Ped Person9 = World.CreatePed(1925237458, new Vector3(-1872.314f, -1713.756f, -97.79041f), 0.01951798f);
            Ped Person10 = World.CreatePed(1925237458, new Vector3(-1883.747f, -1733.551f, -94.37293f), 101.8807f);
            Ped Person11 = World.CreatePed(1925237458, new Vector3(-1890.287f, -1737.486f, -94.32108f), -168.9821f);
            Ped Person12 = World.CreatePed(1925237458, new Vector3(-1888.646f, -1737.281f, -94.32108f), -173.9823f);
            Ped Person13 = World.CreatePed(1925237458, new Vector3(-1874.276f, -1729.941f, -94.37292f), -72.98032f);
            Ped Person14 = World.CreatePed(1925237458, new Vector3(-1875.14f, -1719.722f, -94.3691f), 0.4517904f);
            Ped Person15 = World.CreatePed(1925237458, new Vector3(-1874.494f, -1716.23f, -94.37293f), 142.0186f);
            Ped Person16 = World.CreatePed(1925237458, new Vector3(-1869.111f, -1725.315f, -94.3203f), -7.5209f);
            Ped Person17 = World.CreatePed(1925237458, new Vector3(-1881.067f, -1731.943f, -87.42108f), 0.01960685f);
            Ped Person18 = World.CreatePed(1925237458, new Vector3(-1882.696f, -1732.48f, -87.42108f), 0.01943576f);
            Ped Person19 = World.CreatePed(1925237458, new Vector3(-1878.421f, -1731.653f, -87.42057f), -12.79852f);
            Ped Person20 = World.CreatePed(1925237458, new Vector3(-1876.283f, -1734.829f, -87.42068f), 0.4909861f);
            Ped Person21 = World.CreatePed(1925237458, new Vector3(-1872.64f, -1733.054f, -87.4206f), 0.00491185f);
            Ped Person22 = World.CreatePed(1925237458, new Vector3(-1875.456f, -1713.963f, -94.32108f), 0.01964761f);
            Ped Person23 = World.CreatePed(1925237458, new Vector3(-1878.337f, -1713.939f, -94.32108f), 0.001609473f);
            Ped Person24 = World.CreatePed(1925237458, new Vector3(-1890.135f, -1714.452f, -94.32109f), -8.851716f);
            Ped Person25 = World.CreatePed(1925237458, new Vector3(-1897.46f, -1731.696f, -94.32105f), -138.9794f);
            Ped Person26 = World.CreatePed(1925237458, new Vector3(-1898.314f, -1740.545f, -94.32108f), 2.980991f);
            Ped Person27 = World.CreatePed(1925237458, new Vector3(-1894.199f, -1713.935f, -90.3308f), 0.01957121f);
            Ped Person28 = World.CreatePed(1925237458, new Vector3(-1892.18f, -1713.939f, -90.3308f), 0.01965279f);
            Ped Person29 = World.CreatePed(1925237458, new Vector3(-1873.705f, -1715.476f, -87.1204f), 13.45309f);
            Ped Person30 = World.CreatePed(1925237458, new Vector3(-1877.932f, -1711.511f, -87.12062f), 91.02085f);
            Ped Person31 = World.CreatePed(1925237458, new Vector3(-1869.872f, -1721.528f, -87.12065f), 0.01908178f);
            Ped Person32 = World.CreatePed(1925237458, new Vector3(-1871.973f, -1724.582f, -87.12054f), 29.91196f);
            Ped Person33 = World.CreatePed(1925237458, new Vector3(-1871.513f, -1719.683f, -87.12052f), 0.004946891f);
            Ped Person34 = World.CreatePed(1925237458, new Vector3(-1870.132f, -1718.098f, -87.12064f), 0.00400611f);
            // Persons 35 to 38 use a third model hash. Unlike persons 1 to 4, they are still armed
            // in the weapon pass.
            Ped Person35 = World.CreatePed(1092080539, new Vector3(-1881.317f, -1735.461f, -87.42107f), 157.8399f);
            Ped Person36 = World.CreatePed(1092080539, new Vector3(-1879.163f, -1734.622f, -87.42069f), 175.0239f);
            Ped Person37 = World.CreatePed(1092080539, new Vector3(-1875.946f, -1731.937f, -87.42056f), -11.85871f);
            Ped Person38 = World.CreatePed(1092080539, new Vector3(-1872.568f, -1718.563f, -87.12049f), 0.02762228f);
            // Persons 39 to 41 go back to the second model hash. They are listed after 35 to 38,
            // so the variable numbers do not group the peds by model.
            Ped Person39 = World.CreatePed(1925237458, new Vector3(-1892.557f, -1714.095f, -94.3211f), 0.07938286f);
            Ped Person40 = World.CreatePed(1925237458, new Vector3(-1895.278f, -1714.402f, -97.79035f), 0.2263916f);
            Ped Person41 = World.CreatePed(1925237458, new Vector3(-1897.718f, -1715.902f, -97.79063f), 0.006713477f);

            // Persons 5 to 41 each get an SMG, 37 peds in all, with an ammo count of 1 and both
            // boolean flags set to true. Person1 to Person4 are left without a weapon from this
            // script. Adding a ped means adding it to this pass and to both passes below as well.
            Person5.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person6.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person7.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person8.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person9.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person10.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person11.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person12.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person13.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person14.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person15.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person16.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person17.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person18.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person19.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person20.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person21.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person22.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person23.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person24.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person25.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person26.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person27.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person28.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person29.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person30.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person31.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person32.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person33.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person34.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person35.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person36.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person37.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person38.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person39.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person40.Weapons.Give(WeaponHash.SMG, 1, true, true);
            Person41.Weapons.Give(WeaponHash.SMG, 1, true, true);

            // All 41 peds are set so that only the player can damage them. Gunfire between these
            // peds, or from other non-player characters, does not hurt them.
            Person1.IsOnlyDamagedByPlayer = true;
            Person2.IsOnlyDamagedByPlayer = true;
            Person3.IsOnlyDamagedByPlayer = true;
            Person4.IsOnlyDamagedByPlayer = true;
            Person5.IsOnlyDamagedByPlayer = true;
            Person6.IsOnlyDamagedByPlayer = true;
            Person7.IsOnlyDamagedByPlayer = true;
            Person8.IsOnlyDamagedByPlayer = true;
            Person9.IsOnlyDamagedByPlayer = true;
            Person10.IsOnlyDamagedByPlayer = true;
            Person11.IsOnlyDamagedByPlayer = true;
            Person12.IsOnlyDamagedByPlayer = true;
            Person13.IsOnlyDamagedByPlayer = true;
            Person14.IsOnlyDamagedByPlayer = true;
            Person15.IsOnlyDamagedByPlayer = true;
            Person16.IsOnlyDamagedByPlayer = true;
            Person17.IsOnlyDamagedByPlayer = true;
            Person18.IsOnlyDamagedByPlayer = true;
            Person19.IsOnlyDamagedByPlayer = true;
            Person20.IsOnlyDamagedByPlayer = true;
            Person21.IsOnlyDamagedByPlayer = true;
            Person22.IsOnlyDamagedByPlayer = true;
            Person23.IsOnlyDamagedByPlayer = true;
            Person24.IsOnlyDamagedByPlayer = true;
            Person25.IsOnlyDamagedByPlayer = true;
            Person26.IsOnlyDamagedByPlayer = true;
            Person27.IsOnlyDamagedByPlayer = true;
            Person28.IsOnlyDamagedByPlayer = true;
            Person29.IsOnlyDamagedByPlayer = true;
            Person30.IsOnlyDamagedByPlayer = true;
            Person31.IsOnlyDamagedByPlayer = true;
            Person32.IsOnlyDamagedByPlayer = true;
            Person33.IsOnlyDamagedByPlayer = true;
            Person34.IsOnlyDamagedByPlayer = true;
            Person35.IsOnlyDamagedByPlayer = true;
            Person36.IsOnlyDamagedByPlayer = true;
            Person37.IsOnlyDamagedByPlayer = true;
            Person38.IsOnlyDamagedByPlayer = true;
            Person39.IsOnlyDamagedByPlayer = true;
            Person40.IsOnlyDamagedByPlayer = true;
            Person41.IsOnlyDamagedByPlayer = true;


            // Each of the 41 peds is placed in the group whose hash was computed in the
            // constructor. This runs after creation, because the native needs a ped that already
            // exists to act on.
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person1, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person2, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person3, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person4, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person5, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person6, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person7, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person8, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person9, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person10, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person11, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person12, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person13, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person14, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person15, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person16, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person17, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person18, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person19, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person20, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person21, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person22, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person23, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person24, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person25, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person26, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person27, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person28, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person29, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person30, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person31, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person32, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person33, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person34, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person35, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person36, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person37, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person38, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person39, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person40, EnemyRelationShipGroup);
            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Person41, EnemyRelationShipGroup);
        }
    }
}
