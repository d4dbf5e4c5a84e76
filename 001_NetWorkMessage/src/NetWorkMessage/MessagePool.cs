/*
 * Supplies the pool's hooks: each new object comes from T's parameterless constructor, and the
 * hide and show hooks leave the object unchanged.
 */
namespace NetWorkMessage
{
    /// <summary>
    /// 对象池
    /// </summary>
    public class MessagePool<T>:Common.Pool.Pool<T> where T:class,new() 
    {
        protected override T Create()
        {
            T mT = new T();
            return mT;
        }

        protected override void Hide(T t)
        {
        }

        protected override void Show(T t)
        {
        }
    }
}
