using Melberex;
using UnityEngine;

namespace DogMonobehavior
{
    public class DogSkinCreator : Singleton<DogSkinCreator>
    {
        /// <summary>
        /// The prefab of one of the white dog skins.
        /// </summary>
        public GameObject RandomWhiteDog()
        {
            return DogItem.RandomDog().DogObject;
        }
    }
}
