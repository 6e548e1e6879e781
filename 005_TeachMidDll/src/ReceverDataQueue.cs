/*
 * Process-wide FIFO of strings that ProcessRecever.Run polls. Add and Remove lock the same object,
 * and Remove returns null instead of blocking when the queue is empty.
 */
using System.Collections.Generic;
namespace TeachMidDll
{
    class ReceverDataQueue
    {

        public static readonly ReceverDataQueue Instance = new ReceverDataQueue();
        Queue<string> recQueue = new Queue<string>();
        object obj = new object();
        private ReceverDataQueue() { }

        public void Add(string item)
        {
            lock (obj)
            {
                recQueue.Enqueue(item);
            }
        }

        public string Remove()
        {
            lock (obj)
            {
                if (recQueue.Count > 0)
                {
                    return recQueue.Dequeue();
                }
                return null;
            }
        }
    }
}
