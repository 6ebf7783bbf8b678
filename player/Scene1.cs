using UnityEngine;
using static Player.Build;

namespace Player
{
    /// <summary>Scene 1, the game.</summary>
    static partial class Scene1
    {
        public static void Build()
        {
        }
    }
}
