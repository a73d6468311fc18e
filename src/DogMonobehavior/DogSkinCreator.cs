using UnityEngine;

namespace DogMonobehavior
{
    public class DogSkinCreator : Singleton<DogSkinCreator>
    {
        private const int WHITE_DOG_COUNT = 2;

        /// <summary>
        /// One of the white dog skins, Resources/Skins/WhiteDog0 and WhiteDog1.
        /// </summary>
        public GameObject RandomWhiteDog()
        {
            return Resources.Load<GameObject>("Skins/WhiteDog" + Random.Range(0, WHITE_DOG_COUNT));
        }
    }
}
