/*
 * Component storing seconds since a hoarder bug last used an item.
 */
using UnityEngine;

namespace ZaldeLin
{
    public class HoarderBugInfoObject : MonoBehaviour
    {
        public float timeSinceLastUsage;
        public bool faceForwards;
    }
}
