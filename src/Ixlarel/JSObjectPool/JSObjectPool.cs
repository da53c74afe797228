/*
 * Pools instances of any type with a parameterless constructor. GetObj takes the oldest stored
 * instance, or builds a new one and counts it in totalCreated, and calls Reset on whatever it
 * hands out. Recycle calls Cleanup on the object and stores it only while fewer than maxCount are
 * held (50 by default). Cleanup empties the store and sets the count back to zero.
 */
namespace Ixlarel.JSObjectPool
{
    using System.Collections.Generic;

    public class JSObjectPool<T> where T : IJSObject, new()
    {
        /// <summary>
        /// 对象池
        /// </summary>     
        private List<T> pool;

        /// <summary>
        /// 创建的总数量
        /// </summary>
        private int totalCreated = 0;

        /// <summary>
        /// 最大数量
        /// </summary>
        private int _maxCount = 50;

        public JSObjectPool()
        {
            pool = new List<T>();
        }

        /// <summary>
        /// 回收对象
        /// </summary>
        /// <param name="obj"></param>
        public void Recycle(T obj)
        {
            obj.Cleanup();

            // At the limit the object is still cleaned up but the pool keeps no reference to it.
            // For example, with maxCount 50 and 50 stored, a 51st recycled object is dropped.
            if (pool.Count < this.maxCount)
            {
                pool.Add(obj);
            }
        }

        /// <summary>
        /// 最大数量
        /// </summary>
        public int maxCount
        {
            get { return _maxCount; }
            set { _maxCount = value; }
        }

        /// <summary>
        /// 创建的总数量
        /// </summary>
        /// <returns></returns>
        public int GetTotalCreated()
        {
            return totalCreated;
        }

        /// <summary>
        /// 当前可使用对象数量
        /// </summary>
        /// <returns></returns>
        public int GetSize()
        {
            return pool.Count;
        }

        /// <summary>
        /// 获取对象
        /// </summary>
        /// <returns></returns>
        public T GetObj()
        {
            T pfb;
            if (pool.Count > 0)
            {
                pfb = pool[0];
                pool.RemoveAt(0);
            }
            else
            {
                pfb = new T();
                // Only new instances are counted, not reuses, so this number can be larger than
                // GetSize.
                totalCreated++;
            }

            pfb.Reset();
            return pfb;
        }

        public void Cleanup()
        {
            pool.Clear();
            totalCreated = 0;
        }
    }

}
