// Stand-in for GTA V with ScriptHookVDotNet v2: a world that keeps the entities the scripts create.
using System.Collections.Generic;
using GTA.Math;

namespace GTA.Math
{
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}

namespace GTA
{
    public struct Model
    {
        public Model(int hash)
        {
            Hash = hash;
        }

        public int Hash { get; }

        public static implicit operator Model(int hash)
        {
            return new Model(hash);
        }

        // The stand-in streams nothing: every model is at hand at once.
        public void Request(int timeout)
        {
        }
    }

    public enum WeaponHash
    {
        SMG
    }

    public abstract class Entity
    {
        protected Entity(int handle, Model model, Vector3 position)
        {
            Handle = handle;
            Model = model;
            Position = position;
        }

        public int Handle { get; }
        public Model Model { get; }
        public Vector3 Position { get; set; }
    }

    public sealed class Prop : Entity
    {
        internal Prop(int handle, Model model, Vector3 position, Vector3 rotation) : base(handle, model, position)
        {
            Rotation = rotation;
        }

        public Vector3 Rotation { get; }
        public int LodDistance { get; set; }
        public bool FreezePosition { get; set; }
    }

    public sealed class Ped : Entity
    {
        internal Ped(int handle, Model model, Vector3 position, float heading) : base(handle, model, position)
        {
            Heading = heading;
        }

        public float Heading { get; }
        public bool IsOnlyDamagedByPlayer { get; set; }
        public WeaponCollection Weapons { get; } = new WeaponCollection();
        public int RelationshipGroup { get; internal set; }
    }

    public sealed class WeaponCollection
    {
        private readonly HashSet<WeaponHash> held = new HashSet<WeaponHash>();

        /// <summary>
        /// Ammo count, equipping and loading are ignored here and only which weapons are held is
        /// kept, while ScriptHookVDotNet gives the weapon in the game with that ammo.
        /// </summary>
        public void Give(WeaponHash weapon, int ammoCount, bool equipNow, bool isAmmoLoaded)
        {
            held.Add(weapon);
        }

        public bool HasWeapon(WeaponHash weapon)
        {
            return held.Contains(weapon);
        }
    }

    public static class World
    {
        private static readonly List<Prop> props = new List<Prop>();
        private static readonly List<Ped> peds = new List<Ped>();
        private static int lastHandle;

        // The stand-in has no ground, so placeOnGround leaves the position as given.
        public static Prop CreateProp(Model model, Vector3 position, Vector3 rotation, bool dynamic, bool placeOnGround)
        {
            Prop prop = new Prop(++lastHandle, model, position, rotation);
            props.Add(prop);
            return prop;
        }

        public static Ped CreatePed(Model model, Vector3 position, float heading)
        {
            Ped ped = new Ped(++lastHandle, model, position, heading);
            peds.Add(ped);
            return ped;
        }

        /// <summary>
        /// Gives each prop created through this class, in creation order, and no others.
        /// </summary>
        public static Prop[] GetAllProps()
        {
            return props.ToArray();
        }

        public static Ped[] GetAllPeds()
        {
            return peds.ToArray();
        }
    }
}
