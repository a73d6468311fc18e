/*
 * Loads a sprite from Resources by path; the atlas flag is ignored, and a missing asset gives
 * null.
 */
using UnityEngine;

public static class CommonTools
{
    public static Sprite LoadSprite(string _path, bool _isAtlas)
    {
        return Resources.Load<Sprite>(_path);
    }
}
