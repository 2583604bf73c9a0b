/*
 * Holds license state: usability flags, key, user, optional day count, type, error code, edition.
 */
namespace vspd
{
    public struct License
    {
        public bool expired;
        public bool canUse;

        public string key;
        public string username;
        public int? days;
        public string type;
        public string errcode;

        public bool pro;
        public bool demo;
    }
}
