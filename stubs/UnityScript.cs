// Stand-in for UnityScript's runtime (UnityScript.Lang and Boo.Lang), which MainMenuNew imports.
// Only what src/ calls: UnityBuiltins.parseInt.

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        /// <summary>
        /// Drops the fraction, as the layout helpers expect: 87.5 gives 87.
        /// </summary>
        public static int parseInt(float value)
        {
            return (int)value;
        }
    }
}

namespace Boo.Lang
{
    /// <summary>
    /// Nothing of Boo.Lang is called; a namespace only reaches another assembly through a type in it.
    /// </summary>
    public static class Builtins
    {
    }
}
