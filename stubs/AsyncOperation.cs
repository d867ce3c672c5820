// Stand-in for Unity's AsyncOperation: what a coroutine yields while a request runs; the stand-in
// requests finish before it is handed out.
namespace UnityEngine
{
    public class AsyncOperation
    {
    }
}
