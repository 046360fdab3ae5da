// Stand-in for GTA V with ScriptHookVDotNet v2: the two natives the scripts call, done for real.
using System;

namespace GTA.Native
{
    public enum Hash
    {
        GET_HASH_KEY,
        SET_PED_RELATIONSHIP_GROUP_HASH
    }

    public sealed class InputArgument
    {
        internal readonly object Value;

        private InputArgument(object value)
        {
            Value = value;
        }

        public static implicit operator InputArgument(int value)
        {
            return new InputArgument(value);
        }

        public static implicit operator InputArgument(string value)
        {
            return new InputArgument(value);
        }

        public static implicit operator InputArgument(Ped value)
        {
            return new InputArgument(value);
        }
    }

    public static class Function
    {
        public static void Call(Hash hash, params InputArgument[] arguments)
        {
            Call<object>(hash, arguments);
        }

        public static T Call<T>(Hash hash, params InputArgument[] arguments)
        {
            switch (hash)
            {
                case Hash.GET_HASH_KEY:
                    return (T)(object)HashKey((string)arguments[0].Value);
                case Hash.SET_PED_RELATIONSHIP_GROUP_HASH:
                    ((Ped)arguments[0].Value).RelationshipGroup = (int)arguments[1].Value;
                    return default(T);
                default:
                    // Any other native throws here, while ScriptHookVDotNet passes the hash on to
                    // the game.
                    throw new NotSupportedException(hash.ToString());
            }
        }

        // Jenkins one-at-a-time over the lower-cased name, as the game hashes its names.
        private static int HashKey(string name)
        {
            uint hash = 0;
            foreach (char c in name.ToLowerInvariant())
            {
                hash += c;
                hash += hash << 10;
                hash ^= hash >> 6;
            }
            hash += hash << 3;
            hash ^= hash >> 11;
            hash += hash << 15;
            return unchecked((int)hash);
        }
    }
}
