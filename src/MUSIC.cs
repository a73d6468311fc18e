public enum MUSIC
{
    Effect_Jump,
    Effect_UnLock
}
