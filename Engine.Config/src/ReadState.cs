/*
 * Names four read states; Idle is zero, so it is the default value.
 */
namespace Engine.Config
{
    public enum ReadState
    {
        Idle,
        Loading,
        Ready,
        Failed
    }
}
